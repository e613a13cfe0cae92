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
    }
}
