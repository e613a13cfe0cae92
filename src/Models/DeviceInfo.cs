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
    /// The device the request comes from.
    /// </summary>
    [DataContract(Name = "device-info")]
    [Preserve]
    internal class DeviceInfo 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceInfo" /> class.
        /// </summary>
        /// <param name="platform">the device&#39;s platform.</param>
        [Preserve]
        public DeviceInfo(string platform = default(string))
        {
            this.Platform = platform;
        }
        
        /// <summary>
        /// the device&#39;s platform
        /// </summary>
        /// <value>the device&#39;s platform</value>
        [Preserve]
        [DataMember(Name = "platform", EmitDefaultValue = false)]
        public string Platform { get; private set; }
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            if (Platform != null)
            {
                result_path += $"platform," + Platform;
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
            
            if (Platform != null)
            {
               var value = Platform.ToString();
               queryParams.Add("platform", value);
            }

            return queryParams;
        }
    }
}
