using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine.Scripting;
using UnityEngine.Purchasing.PaymentProviderService.Http;

namespace UnityEngine.Purchasing.PaymentProviderService.Models
{
    /// <summary>
    /// OrderRequest
    /// </summary>
    [DataContract(Name = "order-request")]
    [Preserve]
    internal class OrderRequest 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderRequest" /> class.
        /// </summary>
        /// <param name="player">player (required).</param>
        /// <param name="skus">a list of SKUs. Either SKUs or Catalog Listing IDs must be provided.</param>
        /// <param name="catalogListingIds">a list of catalog listing IDs. Either SKUs or Catalog Listing IDs must be provided.</param>
        /// <param name="currency">the ISO-4217 currency code for the transaction. Ensure this three-letter currency code is valid before including it in the request.</param>
        /// <param name="country">country.</param>
        /// <param name="paymentProvider">paymentProvider.</param>
        /// <param name="uiMode">the UI mode preferred for hosted checkout sessions. If set to &#39;embedded&#39;, an additional &#39;client_secret&#39; will be returned, which should be passed to the payment provider checkout SDK to initialize an embedded checkout flow. Defaults to &#39;hosted&#39;. (default to &quot;hosted&quot;).</param>
        /// <param name="externalTransactionTokens">externalTransactionTokens.</param>
        /// <param name="redirectUrls">redirectUrls.</param>
        /// <param name="customReferenceId">A free text field where you can enter a reference ID of your choice for the purchase. This can be useful for tracking purposes or linking the purchase to an internal identifier. If not specified, it will default to &#x60;null&#x60;.</param>
        /// <param name="linkOutSessionId">In the case that the player is remote from the device on which they will finalize the order, this identifier allows a player on a secondary device to complete the checkout flow of an in-progress order on their primary platform.</param>
        /// <param name="metadata">metadata.</param>
        /// <param name="deviceInfo">deviceInfo.</param>
        [Preserve]
        public OrderRequest(Player player, string currency, List<string> skus = default(List<string>), List<string> catalogListingIds = default(List<string>), string country = default(string), string paymentProvider = default(string), string uiMode = @"hosted", List<OrderRequestExternalTransactionTokensInner> externalTransactionTokens = default(List<OrderRequestExternalTransactionTokensInner>), OrderRequestRedirectUrls redirectUrls = default(OrderRequestRedirectUrls), string customReferenceId = default(string), Guid linkOutSessionId = default(Guid), Dictionary<string, string> metadata = default(Dictionary<string, string>), DeviceInfo deviceInfo = default(DeviceInfo))
        {
            // Player and currency are required on the wire; the caller must supply at least one of
            // skus or catalogListingIds, which nothing here checks.
            this.Player = player;
            this.Skus = skus;
            this.CatalogListingIds = catalogListingIds;
            this.Currency = currency;
            this.Country = country;
            this.PaymentProvider = paymentProvider;
            // Defaults to "hosted" when not given; passing null removes the field from the JSON
            // because it is not emitted when default.
            this.UiMode = uiMode;
            this.ExternalTransactionTokens = externalTransactionTokens;
            this.RedirectUrls = redirectUrls;
            this.CustomReferenceId = customReferenceId;
            // Guid.Empty means no link-out session; it is omitted from the JSON but still written
            // by the string and query helpers below.
            this.LinkOutSessionId = linkOutSessionId;
            this.Metadata = metadata;
            this.DeviceInfo = deviceInfo;
        }
        
        /// <summary>
        /// Gets player
        /// </summary>
        [Preserve]
        [DataMember(Name = "player", IsRequired = true, EmitDefaultValue = true)]
        public Player Player { get; private set; }
        
        /// <summary>
        /// a list of SKUs. Either SKUs or Catalog Listing IDs must be provided.
        /// </summary>
        /// <value>a list of SKUs. Either SKUs or Catalog Listing IDs must be provided.</value>
        [Preserve]
        [DataMember(Name = "skus", EmitDefaultValue = false)]
        public List<string> Skus { get; private set; }
        
        /// <summary>
        /// a list of catalog listing IDs. Either SKUs or Catalog Listing IDs must be provided.
        /// </summary>
        /// <value>a list of catalog listing IDs. Either SKUs or Catalog Listing IDs must be provided.</value>
        [Preserve]
        [DataMember(Name = "catalogListingIds", EmitDefaultValue = false)]
        public List<string> CatalogListingIds { get; private set; }
        
        /// <summary>
        /// the ISO-4217 currency code for the transaction. Ensure this three-letter currency code is valid before including it in the request.
        /// </summary>
        /// <value>the ISO-4217 currency code for the transaction. Ensure this three-letter currency code is valid before including it in the request.</value>
        [Preserve]
        [DataMember(Name = "currency", IsRequired = true, EmitDefaultValue = true)]
        public string Currency { get; private set; }
        
        /// <summary>
        /// Gets country
        /// </summary>
        [Preserve]
        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; private set; }
        
        /// <summary>
        /// Gets paymentProvider
        /// </summary>
        [Preserve]
        [DataMember(Name = "paymentProvider", EmitDefaultValue = false)]
        public string PaymentProvider { get; private set; }
        
        /// <summary>
        /// the UI mode preferred for hosted checkout sessions. If set to &#39;embedded&#39;, an additional &#39;client_secret&#39; will be returned, which should be passed to the payment provider checkout SDK to initialize an embedded checkout flow. Defaults to &#39;hosted&#39;.
        /// </summary>
        /// <value>the UI mode preferred for hosted checkout sessions. If set to &#39;embedded&#39;, an additional &#39;client_secret&#39; will be returned, which should be passed to the payment provider checkout SDK to initialize an embedded checkout flow. Defaults to &#39;hosted&#39;.</value>
        [Preserve]
        [DataMember(Name = "uiMode", EmitDefaultValue = false)]
        public string UiMode { get; private set; }
        
        /// <summary>
        /// Gets externalTransactionTokens
        /// </summary>
        [Preserve]
        [DataMember(Name = "externalTransactionTokens", EmitDefaultValue = false)]
        public List<OrderRequestExternalTransactionTokensInner> ExternalTransactionTokens { get; private set; }
        
        /// <summary>
        /// Gets redirectUrls
        /// </summary>
        [Preserve]
        [DataMember(Name = "redirectUrls", EmitDefaultValue = false)]
        public OrderRequestRedirectUrls RedirectUrls { get; private set; }
        
        /// <summary>
        /// A free text field where you can enter a reference ID of your choice for the purchase. This can be useful for tracking purposes or linking the purchase to an internal identifier. If not specified, it will default to &#x60;null&#x60;.
        /// </summary>
        /// <value>A free text field where you can enter a reference ID of your choice for the purchase. This can be useful for tracking purposes or linking the purchase to an internal identifier. If not specified, it will default to &#x60;null&#x60;.</value>
        [Preserve]
        [DataMember(Name = "customReferenceId", EmitDefaultValue = false)]
        public string CustomReferenceId { get; private set; }
        
        /// <summary>
        /// In the case that the player is remote from the device on which they will finalize the order, this identifier allows a player on a secondary device to complete the checkout flow of an in-progress order on their primary platform.
        /// </summary>
        /// <value>In the case that the player is remote from the device on which they will finalize the order, this identifier allows a player on a secondary device to complete the checkout flow of an in-progress order on their primary platform.</value>
        [Preserve]
        [DataMember(Name = "linkOutSessionId", EmitDefaultValue = false)]
        public Guid LinkOutSessionId { get; private set; }
        
        /// <summary>
        /// Gets metadata
        /// </summary>
        [Preserve]
        [DataMember(Name = "metadata", EmitDefaultValue = false)]
        public Dictionary<string, string> Metadata { get; private set; }
        
        /// <summary>
        /// Gets deviceInfo
        /// </summary>
        [Preserve]
        [DataMember(Name = "deviceInfo", EmitDefaultValue = false)]
        public DeviceInfo DeviceInfo { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            // Each present field adds "name,value," so a request with only player and currency
            // gives "player,<player text>,currency,<code>,linkOutSessionId,<guid>," plus any later
            // fields.
            var result_path = "";

            if (Player != null)
            {
                result_path += $"player," + Player.ToString() + ",";
            }

            if (Skus != null)
            {
                // List and dictionary ToString gives the type name, not the items, so collections
                // are not meaningfully encoded here.
                result_path += $"skus," + Skus.ToString() + ",";
            }

            if (CatalogListingIds != null)
            {
                result_path += $"catalogListingIds," + CatalogListingIds.ToString() + ",";
            }

            if (Currency != null)
            {
                result_path += $"currency," + Currency + ",";
            }

            if (Country != null)
            {
                result_path += $"country," + Country + ",";
            }

            if (this.PaymentProvider != null)
            {
                result_path += $"paymentProvider," + this.PaymentProvider + ",";
            }

            if (UiMode != null)
            {
                result_path += $"uiMode," + UiMode + ",";
            }

            if (ExternalTransactionTokens != null)
            {
                result_path += $"externalTransactionTokens," + ExternalTransactionTokens.ToString() + ",";
            }

            if (RedirectUrls != null)
            {
                result_path += $"redirectUrls," + RedirectUrls.ToString() + ",";
            }

            if (CustomReferenceId != null)
            {
                result_path += $"customReferenceId," + CustomReferenceId + ",";
            }

            {
                // Written unconditionally since a Guid cannot be null.
                result_path += $"linkOutSessionId," + LinkOutSessionId.ToString() + ",";
            }

            if (Metadata != null)
            {
                result_path += $"metadata," + Metadata.ToString() + ",";
            }

            if (this.DeviceInfo != null)
            {
                result_path += $"deviceInfo," + this.DeviceInfo.ToString();
            }

            return result_path;
        }

        /// <summary>
        /// Convert to dictionary, for query params
        /// This will be used when needing to process this class as a query param
        /// </summary>
        internal Dictionary<string, string> GetAsQueryParam()
        {
            // Player, external tokens, redirect URLs and deviceInfo are never added as query
            // parameters.
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            
            if (Skus != null)
            {
               var value = Skus.ToString();
               queryParams.Add("skus", value);
            }

            if (CatalogListingIds != null)
            {
               var value = CatalogListingIds.ToString();
               queryParams.Add("catalogListingIds", value);
            }

            if (Currency != null)
            {
               var value = Currency.ToString();
               queryParams.Add("currency", value);
            }

            if (Country != null)
            {
               var value = Country.ToString();
               queryParams.Add("country", value);
            }

            if (this.PaymentProvider != null)
            {
               var value = this.PaymentProvider.ToString();
               queryParams.Add("paymentProvider", value);
            }

            if (UiMode != null)
            {
               var value = UiMode.ToString();
               queryParams.Add("uiMode", value);
            }

            if (CustomReferenceId != null)
            {
               var value = CustomReferenceId.ToString();
               queryParams.Add("customReferenceId", value);
            }

            {
               // Always added, so an unset session shows as the all-zero Guid.
               var value = LinkOutSessionId.ToString();
               queryParams.Add("linkOutSessionId", value);
            }

            if (Metadata != null)
            {
               var value = Metadata.ToString();
               queryParams.Add("metadata", value);
            }

            return queryParams;
        }
    }
}
