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
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            if (PaymentProviders != null)
            {
                result_path += $"paymentProviders," + PaymentProviders.ToString();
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
            
            if (PaymentProviders != null)
            {
               var value = PaymentProviders.ToString();
               queryParams.Add("paymentProviders", value);
            }

            return queryParams;
        }
    }
}
