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
    }
}
