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
    /// What an embedded checkout flow is initialized with.
    /// </summary>
    [DataContract(Name = "order_response_embeddedInfo")]
    [Preserve]
    internal class OrderResponseEmbeddedInfo 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderResponseEmbeddedInfo" /> class.
        /// </summary>
        /// <param name="clientSecret">the secret to pass to the payment provider checkout SDK for an embedded checkout flow.</param>
        [Preserve]
        public OrderResponseEmbeddedInfo(string clientSecret = default(string))
        {
            this.ClientSecret = clientSecret;
        }
        
        /// <summary>
        /// the secret to pass to the payment provider checkout SDK for an embedded checkout flow
        /// </summary>
        /// <value>the secret to pass to the payment provider checkout SDK for an embedded checkout flow</value>
        [Preserve]
        [DataMember(Name = "clientSecret", EmitDefaultValue = false)]
        public string ClientSecret { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            if (ClientSecret != null)
            {
                result_path += $"clientSecret," + ClientSecret;
            }

            return result_path;
        }

        /// <summary>
        /// Convert to dictionary, for query params
        /// This will be used when needing to process this class as a query param
        /// </summary>
        internal Dictionary<string, string> GetAsQueryParam()
        {
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            
            if (ClientSecret != null)
            {
               var value = ClientSecret.ToString();
               queryParams.Add("clientSecret", value);
            }

            return queryParams;
        }
    }
}
