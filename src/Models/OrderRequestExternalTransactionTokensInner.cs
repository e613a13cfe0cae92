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
    /// OrderRequestExternalTransactionTokensInner
    /// </summary>
    [DataContract(Name = "order_request_externalTransactionTokens_inner")]
    [Preserve]
    internal class OrderRequestExternalTransactionTokensInner 
    {
        /// <summary>
        /// Gets or Sets Store
        /// </summary>
        [Preserve]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StoreOptions
        {
            /// <summary>
            /// Enum Apple for value: apple
            /// </summary>
            [EnumMember(Value = "apple")]
            Apple = 1,
            
            /// <summary>
            /// Enum Google for value: google
            /// </summary>
            [EnumMember(Value = "google")]
            Google = 2
        }

        /// <summary>
        /// store the receipt is from
        /// </summary>
        /// <value>store the receipt is from</value>
        [Preserve]
        [DataMember(Name = "store", IsRequired = true, EmitDefaultValue = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public StoreOptions Store { get; private set; }
        
        /// <summary>
        /// base64 encoded receipt
        /// </summary>
        /// <value>base64 encoded receipt</value>
        [Preserve]
        [DataMember(Name = "token", IsRequired = true, EmitDefaultValue = true)]
        public string Token { get; private set; }
        
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [Preserve]
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeOptions
        {
            /// <summary>
            /// Enum Acquisition for value: acquisition
            /// </summary>
            [EnumMember(Value = "acquisition")]
            Acquisition = 1,
            
            /// <summary>
            /// Enum Services for value: services
            /// </summary>
            [EnumMember(Value = "services")]
            Services = 2,
            
            /// <summary>
            /// Enum LinkOut for value: linkOut
            /// </summary>
            [EnumMember(Value = "linkOut")]
            LinkOut = 3
        }

        /// <summary>
        /// The type of transaction the receipt is from. If not defined, assume &#39;acquisition&#39;.
        /// </summary>
        /// <value>The type of transaction the receipt is from. If not defined, assume &#39;acquisition&#39;.</value>
        [Preserve]
        [DataMember(Name = "type", EmitDefaultValue = false)]
        [JsonConverter(typeof(StringEnumConverter))]
        public TypeOptions Type { get; private set; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderRequestExternalTransactionTokensInner" /> class.
        /// </summary>
        /// <param name="store">store the receipt is from (required).</param>
        /// <param name="token">base64 encoded receipt (required).</param>
        /// <param name="type">The type of transaction the receipt is from. If not defined, assume &#39;acquisition&#39;..</param>
        [Preserve]
        public OrderRequestExternalTransactionTokensInner(StoreOptions store, string token, TypeOptions type = default(TypeOptions))
        {
            // Store and token are required on the wire; type defaults to 0, which matches no named
            // option, and is then left out of the JSON because it equals the default.
            this.Store = store;
            this.Token = token;
            this.Type = type;
        }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            {
                // An enum is never null, so store is always written; ToString gives the member
                // name such as "Apple", not the wire value "apple".
                result_path += $"store," + Store.ToString() + ",";
            }

            if (Token != null)
            {
                result_path += $"token," + Token + ",";
            }

            {
                // For an unset type this writes "0", since no option has value 0.
                result_path += $"type," + Type.ToString();
            }
            
            return result_path;
        }

        /// <summary>
        /// Convert to dictionary, for query params
        /// This will be used when needing to process this class as a query param
        /// </summary>
        internal Dictionary<string, string> GetAsQueryParam()
        {
            // Keys are fixed and each added once, so Add cannot meet a duplicate here.
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            
            {
               var value = Store.ToString();
               queryParams.Add("store", value);
            }

            if (Token != null)
            {
               var value = Token.ToString();
               queryParams.Add("token", value);
            }

            {
               // Always added, giving "0" when no type was set.
               var value = Type.ToString();
               queryParams.Add("type", value);
            }
            
            return queryParams;
        }
    }
}
