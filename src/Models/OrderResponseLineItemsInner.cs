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
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            if (Sku != null)
            {
                result_path += $"sku," + Sku + ",";
            }

            if (CatalogListingId != null)
            {
                result_path += $"catalogListingId," + CatalogListingId;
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
            
            if (Sku != null)
            {
               var value = Sku.ToString();
               queryParams.Add("sku", value);
            }

            if (CatalogListingId != null)
            {
               var value = CatalogListingId.ToString();
               queryParams.Add("catalogListingId", value);
            }

            return queryParams;
        }
    }
}
