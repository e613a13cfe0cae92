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
    /// LinkOutSessionRegisterResponse
    /// </summary>
    [DataContract(Name = "link-out-session-register-response")]
    [Preserve]
    internal class LinkOutSessionRegisterResponse 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkOutSessionRegisterResponse" /> class.
        /// </summary>
        /// <param name="linkOutSessionId">linkOutSessionId.</param>
        [Preserve]
        public LinkOutSessionRegisterResponse(Guid linkOutSessionId = default(Guid))
        {
            // Guid.Empty is the default; with EmitDefaultValue false an empty id is left out of
            // the JSON.
            this.LinkOutSessionId = linkOutSessionId;
        }
        
        /// <summary>
        /// Gets linkOutSessionId
        /// </summary>
        [Preserve]
        [DataMember(Name = "linkOutSessionId", EmitDefaultValue = false)]
        public Guid LinkOutSessionId { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            {
                // A Guid is a value type, so the id is always written, even when it is Guid.Empty.
                result_path += $"linkOutSessionId," + LinkOutSessionId.ToString();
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
            
            {
               // Always added, so an empty id appears as the all-zero Guid text rather than being
               // omitted.
               var value = LinkOutSessionId.ToString();
               queryParams.Add("linkOutSessionId", value);
            }
            
            return queryParams;
        }
    }
}
