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
    /// The payment providers of an environment.
    /// </summary>
    [DataContract(Name = "payment-providers-response")]
    [Preserve]
    internal class PaymentProvidersResponse 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentProvidersResponse" /> class.
        /// </summary>
        /// <param name="paymentProviders">the names of the payment providers.</param>
        [Preserve]
        public PaymentProvidersResponse(List<string> paymentProviders = default(List<string>))
        {
            this.PaymentProviders = paymentProviders;
        }
        
        /// <summary>
        /// the names of the payment providers
        /// </summary>
        /// <value>the names of the payment providers</value>
        [Preserve]
        [DataMember(Name = "paymentProviders", EmitDefaultValue = false)]
        public List<string> PaymentProviders { get; private set; }
    }
}
