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
    /// One item of an order: the SKU or the catalog listing ID that the order named.
    /// </summary>
    [DataContract(Name = "order_response_lineItems_inner")]
    [Preserve]
    internal class OrderResponseLineItemsInner 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderResponseLineItemsInner" /> class.
        /// </summary>
        /// <param name="sku">sku.</param>
        /// <param name="catalogListingId">catalogListingId.</param>
        [Preserve]
        public OrderResponseLineItemsInner(string sku = default(string), string catalogListingId = default(string))
        {
            this.Sku = sku;
            this.CatalogListingId = catalogListingId;
        }
        
        /// <summary>
        /// Gets sku
        /// </summary>
        [Preserve]
        [DataMember(Name = "sku", EmitDefaultValue = false)]
        public string Sku { get; private set; }
        
        /// <summary>
        /// Gets catalogListingId
        /// </summary>
        [Preserve]
        [DataMember(Name = "catalogListingId", EmitDefaultValue = false)]
        public string CatalogListingId { get; private set; }
    }
}
