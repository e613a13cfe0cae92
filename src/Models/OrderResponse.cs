using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine.Scripting;
using UnityEngine.Purchasing.PaymentProviderService.Http;

namespace UnityEngine.Purchasing.PaymentProviderService.Models
{
    /// <summary>
    /// OrderResponse
    /// </summary>
    [DataContract(Name = "order-response")]
    [Preserve]
    internal class OrderResponse 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderResponse" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="projectId">projectId.</param>
        /// <param name="environmentId">environmentId.</param>
        /// <param name="playerId">playerId.</param>
        /// <param name="paymentProvider">paymentProvider.</param>
        /// <param name="paymentProviderResourceId">paymentProviderResourceId.</param>
        /// <param name="url">url.</param>
        /// <param name="uiMode">uiMode.</param>
        /// <param name="embeddedInfo">embeddedInfo.</param>
        /// <param name="lineItems">Only one of skus or lineItems is returned..</param>
        /// <param name="status">status (required).</param>
        /// <param name="fulfilledAt">fulfilledAt.</param>
        /// <param name="revokedAt">revokedAt.</param>
        /// <param name="customReferenceId">customReferenceId.</param>
        /// <param name="metadata">metadata.</param>
        /// <param name="createdAt">Timestamp of when the checkout session was created. (required).</param>
        /// <param name="updatedAt">Timestamp of when the checkout session was last updated. (required).</param>
        [Preserve]
        public OrderResponse(Guid id, string status, DateTime createdAt, DateTime updatedAt, Guid projectId = default(Guid), Guid environmentId = default(Guid), string playerId = default(string), string paymentProvider = default(string), string paymentProviderResourceId = default(string), string url = default(string), string uiMode = default(string), OrderResponseEmbeddedInfo embeddedInfo = default(OrderResponseEmbeddedInfo), List<OrderResponseLineItemsInner> lineItems = default(List<OrderResponseLineItemsInner>), DateTime? fulfilledAt = default(DateTime?), DateTime? revokedAt = default(DateTime?), string customReferenceId = default(string), Dictionary<string, string> metadata = default(Dictionary<string, string>))
        {
            // Id, status, createdAt and updatedAt are required; optional Guids default to
            // Guid.Empty and are then left out of the JSON.
            this.Id = id;
            this.ProjectId = projectId;
            this.EnvironmentId = environmentId;
            this.PlayerId = playerId;
            this.PaymentProvider = paymentProvider;
            this.PaymentProviderResourceId = paymentProviderResourceId;
            this.Url = url;
            this.UiMode = uiMode;
            this.EmbeddedInfo = embeddedInfo;
            this.LineItems = lineItems;
            this.Status = status;
            // Null for fulfilledAt or revokedAt means the event has not been recorded in this
            // reply.
            this.FulfilledAt = fulfilledAt;
            this.RevokedAt = revokedAt;
            this.CustomReferenceId = customReferenceId;
            this.Metadata = metadata;
            this.CreatedAt = createdAt;
            this.UpdatedAt = updatedAt;
        }
        
        /// <summary>
        /// Gets id
        /// </summary>
        [Preserve]
        [DataMember(Name = "id", IsRequired = true, EmitDefaultValue = true)]
        public Guid Id { get; private set; }
        
        /// <summary>
        /// Gets projectId
        /// </summary>
        [Preserve]
        [DataMember(Name = "projectId", EmitDefaultValue = false)]
        public Guid ProjectId { get; private set; }
        
        /// <summary>
        /// Gets environmentId
        /// </summary>
        [Preserve]
        [DataMember(Name = "environmentId", EmitDefaultValue = false)]
        public Guid EnvironmentId { get; private set; }
        
        /// <summary>
        /// Gets playerId
        /// </summary>
        [Preserve]
        [DataMember(Name = "playerId", EmitDefaultValue = false)]
        public string PlayerId { get; private set; }
        
        /// <summary>
        /// Gets paymentProvider
        /// </summary>
        [Preserve]
        [DataMember(Name = "paymentProvider", EmitDefaultValue = false)]
        public string PaymentProvider { get; private set; }
        
        /// <summary>
        /// Gets paymentProviderResourceId
        /// </summary>
        [Preserve]
        [DataMember(Name = "paymentProviderResourceId", EmitDefaultValue = false)]
        public string PaymentProviderResourceId { get; private set; }
        
        /// <summary>
        /// Gets url
        /// </summary>
        [Preserve]
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; private set; }
        
        /// <summary>
        /// Gets uiMode
        /// </summary>
        [Preserve]
        [DataMember(Name = "uiMode", EmitDefaultValue = false)]
        public string UiMode { get; private set; }
        
        /// <summary>
        /// Gets embeddedInfo
        /// </summary>
        [Preserve]
        [DataMember(Name = "embeddedInfo", EmitDefaultValue = false)]
        public OrderResponseEmbeddedInfo EmbeddedInfo { get; private set; }
        
        /// <summary>
        /// Only one of skus or lineItems is returned.
        /// </summary>
        /// <value>Only one of skus or lineItems is returned.</value>
        [Preserve]
        [DataMember(Name = "lineItems", EmitDefaultValue = false)]
        public List<OrderResponseLineItemsInner> LineItems { get; private set; }
        
        /// <summary>
        /// Gets status
        /// </summary>
        [Preserve]
        [DataMember(Name = "status", IsRequired = true, EmitDefaultValue = true)]
        public string Status { get; private set; }
        
        /// <summary>
        /// Gets fulfilledAt
        /// </summary>
        [Preserve]
        [DataMember(Name = "fulfilledAt", EmitDefaultValue = false)]
        public DateTime? FulfilledAt { get; private set; }
        
        /// <summary>
        /// Gets revokedAt
        /// </summary>
        [Preserve]
        [DataMember(Name = "revokedAt", EmitDefaultValue = false)]
        public DateTime? RevokedAt { get; private set; }
        
        /// <summary>
        /// Gets customReferenceId
        /// </summary>
        [Preserve]
        [DataMember(Name = "customReferenceId", EmitDefaultValue = false)]
        public string CustomReferenceId { get; private set; }
        
        /// <summary>
        /// Gets metadata
        /// </summary>
        [Preserve]
        [DataMember(Name = "metadata", EmitDefaultValue = false)]
        public Dictionary<string, string> Metadata { get; private set; }
        
        /// <summary>
        /// Timestamp of when the checkout session was created.
        /// </summary>
        /// <value>Timestamp of when the checkout session was created.</value>
        [Preserve]
        [DataMember(Name = "createdAt", IsRequired = true, EmitDefaultValue = true)]
        public DateTime CreatedAt { get; private set; }
        
        /// <summary>
        /// Timestamp of when the checkout session was last updated.
        /// </summary>
        /// <value>Timestamp of when the checkout session was last updated.</value>
        [Preserve]
        [DataMember(Name = "updatedAt", IsRequired = true, EmitDefaultValue = true)]
        public DateTime UpdatedAt { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            {
                // Value-type fields are written even at their defaults, so an absent projectId
                // shows as the all-zero Guid.
                result_path += $"id," + Id.ToString() + ",";
            }

            {
                result_path += $"projectId," + ProjectId.ToString() + ",";
            }

            {
                result_path += $"environmentId," + EnvironmentId.ToString() + ",";
            }

            if (PlayerId != null)
            {
                result_path += $"playerId," + PlayerId + ",";
            }

            if (this.PaymentProvider != null)
            {
                result_path += $"paymentProvider," + this.PaymentProvider + ",";
            }

            if (PaymentProviderResourceId != null)
            {
                result_path += $"paymentProviderResourceId," + PaymentProviderResourceId + ",";
            }

            if (Url != null)
            {
                result_path += $"url," + Url + ",";
            }

            if (UiMode != null)
            {
                result_path += $"uiMode," + UiMode + ",";
            }

            if (EmbeddedInfo != null)
            {
                result_path += $"embeddedInfo," + EmbeddedInfo.ToString() + ",";
            }

            if (LineItems != null)
            {
                result_path += $"lineItems," + LineItems.ToString() + ",";
            }

            if (Status != null)
            {
                result_path += $"status," + Status + ",";
            }

            if (FulfilledAt != null)
            {
                // A nullable DateTime formats with the current culture, so this text differs
                // between devices.
                result_path += $"fulfilledAt," + FulfilledAt.ToString() + ",";
            }

            if (RevokedAt != null)
            {
                result_path += $"revokedAt," + RevokedAt.ToString() + ",";
            }

            if (CustomReferenceId != null)
            {
                result_path += $"customReferenceId," + CustomReferenceId + ",";
            }

            if (Metadata != null)
            {
                result_path += $"metadata," + Metadata.ToString() + ",";
            }

            {
                // CreatedAt and UpdatedAt are always written; updatedAt is last and carries no
                // trailing comma.
                result_path += $"createdAt," + CreatedAt.ToString() + ",";
            }

            {
                result_path += $"updatedAt," + UpdatedAt.ToString();
            }
            
            return result_path;
        }

        /// <summary>
        /// Convert to dictionary, for query params
        /// This will be used when needing to process this class as a query param
        /// </summary>
        internal Dictionary<string, string> GetAsQueryParam()
        {
            // EmbeddedInfo and lineItems are never sent as query parameters.
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            
            {
               var value = Id.ToString();
               queryParams.Add("id", value);
            }

            {
               var value = ProjectId.ToString();
               queryParams.Add("projectId", value);
            }

            {
               var value = EnvironmentId.ToString();
               queryParams.Add("environmentId", value);
            }

            if (PlayerId != null)
            {
               var value = PlayerId.ToString();
               queryParams.Add("playerId", value);
            }

            if (this.PaymentProvider != null)
            {
               var value = this.PaymentProvider.ToString();
               queryParams.Add("paymentProvider", value);
            }

            if (PaymentProviderResourceId != null)
            {
               var value = PaymentProviderResourceId.ToString();
               queryParams.Add("paymentProviderResourceId", value);
            }

            if (Url != null)
            {
               var value = Url.ToString();
               queryParams.Add("url", value);
            }

            if (UiMode != null)
            {
               var value = UiMode.ToString();
               queryParams.Add("uiMode", value);
            }

            if (Status != null)
            {
               var value = Status.ToString();
               queryParams.Add("status", value);
            }

            if (FulfilledAt != null)
            {
               var value = FulfilledAt.ToString();
               queryParams.Add("fulfilledAt", value);
            }

            if (RevokedAt != null)
            {
               var value = RevokedAt.ToString();
               queryParams.Add("revokedAt", value);
            }

            if (CustomReferenceId != null)
            {
               var value = CustomReferenceId.ToString();
               queryParams.Add("customReferenceId", value);
            }

            if (Metadata != null)
            {
               var value = Metadata.ToString();
               queryParams.Add("metadata", value);
            }

            {
               // DateTime ToString uses the current culture, so the query value is not a fixed
               // timestamp format.
               var value = CreatedAt.ToString();
               queryParams.Add("createdAt", value);
            }

            {
               var value = UpdatedAt.ToString();
               queryParams.Add("updatedAt", value);
            }
            
            return queryParams;
        }
    }
}
