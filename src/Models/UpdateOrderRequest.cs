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
    /// A change to an order.
    /// </summary>
    [DataContract(Name = "update-order-request")]
    [Preserve]
    internal class UpdateOrderRequest 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateOrderRequest" /> class.
        /// </summary>
        /// <param name="status">the order&#39;s new status (required).</param>
        [Preserve]
        public UpdateOrderRequest(string status)
        {
            this.Status = status;
        }
        
        /// <summary>
        /// the order&#39;s new status
        /// </summary>
        /// <value>the order&#39;s new status</value>
        [Preserve]
        [DataMember(Name = "status", IsRequired = true, EmitDefaultValue = true)]
        public string Status { get; private set; }
    }
}
