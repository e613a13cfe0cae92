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
    /// OrderRequestRedirectUrls
    /// </summary>
    [DataContract(Name = "order_request_redirectUrls")]
    [Preserve]
    internal class OrderRequestRedirectUrls 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderRequestRedirectUrls" /> class.
        /// </summary>
        /// <param name="successUrl">Where the purchaser should be redirected after they finalize their purchase  (required).</param>
        /// <param name="cancelUrl">Where the purchaser should be redirected should they press the &#39;back&#39; button or navigate away from the hosted checkout before completion..</param>
        [Preserve]
        public OrderRequestRedirectUrls(string successUrl, string cancelUrl = default(string))
        {
            // The success URL is required on the wire; the cancel URL is omitted from the JSON
            // when null.
            this.SuccessUrl = successUrl;
            this.CancelUrl = cancelUrl;
        }
        
        /// <summary>
        /// Where the purchaser should be redirected after they finalize their purchase 
        /// </summary>
        /// <value>Where the purchaser should be redirected after they finalize their purchase </value>
        [Preserve]
        [DataMember(Name = "successUrl", IsRequired = true, EmitDefaultValue = true)]
        public string SuccessUrl { get; private set; }
        
        /// <summary>
        /// Where the purchaser should be redirected should they press the &#39;back&#39; button or navigate away from the hosted checkout before completion.
        /// </summary>
        /// <value>Where the purchaser should be redirected should they press the &#39;back&#39; button or navigate away from the hosted checkout before completion.</value>
        [Preserve]
        [DataMember(Name = "cancelUrl", EmitDefaultValue = false)]
        public string CancelUrl { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            // A trailing comma follows successUrl only; with both URLs null the result is an empty
            // string.
            var result_path = "";

            if (SuccessUrl != null)
            {
                result_path += $"successUrl," + SuccessUrl + ",";
            }

            if (CancelUrl != null)
            {
                // The URL is inserted as is, so any commas inside it cannot be told apart from the
                // separators.
                result_path += $"cancelUrl," + CancelUrl;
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
            
            if (SuccessUrl != null)
            {
               var value = SuccessUrl.ToString();
               queryParams.Add("successUrl", value);
            }

            if (CancelUrl != null)
            {
               var value = CancelUrl.ToString();
               queryParams.Add("cancelUrl", value);
            }
            
            return queryParams;
        }
    }
}
