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
    /// LinkOutSessionRegisterRequest
    /// </summary>
    [DataContract(Name = "link-out-session-register-request")]
    [Preserve]
    internal class LinkOutSessionRegisterRequest 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LinkOutSessionRegisterRequest" /> class.
        /// </summary>
        /// <param name="identity">identity.</param>
        /// <param name="deviceInfo">deviceInfo.</param>
        [Preserve]
        public LinkOutSessionRegisterRequest(PlayerIdentity identity, DeviceInfo deviceInfo = default(DeviceInfo))
        {
            // Identity is marked required on the wire, while deviceInfo is left out of the JSON
            // when null.
            this.Identity = identity;
            this.DeviceInfo = deviceInfo;
        }
        
        /// <summary>
        /// Gets identity
        /// </summary>
        [Preserve]
        [DataMember(Name = "identity", IsRequired = true, EmitDefaultValue = true)]
        public PlayerIdentity Identity { get; private set; }
        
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
            // Pairs are written as "name,value" joined by commas; the trailing comma after
            // identity stays only when deviceInfo follows. With both null the result is an empty
            // string.
            var result_path = "";

            if (Identity != null)
            {
                result_path += $"identity," + Identity.ToString() + ",";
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
            // No field of this request is sent as a query parameter, so the dictionary is always
            // empty.
            Dictionary<string, string> queryParams = new Dictionary<string, string>();
            
            return queryParams;
        }
    }
}
