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
    /// The catalog product that a store override ID belongs to.
    /// </summary>
    [DataContract(Name = "store-override-match")]
    [Preserve]
    internal class StoreOverrideMatch 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StoreOverrideMatch" /> class.
        /// </summary>
        /// <param name="catalogListingId">catalogListingId.</param>
        /// <param name="unitySku">unitySku.</param>
        [Preserve]
        public StoreOverrideMatch(string catalogListingId = default(string), string unitySku = default(string))
        {
            this.CatalogListingId = catalogListingId;
            this.UnitySku = unitySku;
        }
        
        /// <summary>
        /// Gets catalogListingId
        /// </summary>
        [Preserve]
        [DataMember(Name = "catalogListingId", EmitDefaultValue = false)]
        public string CatalogListingId { get; private set; }
        
        /// <summary>
        /// Gets unitySku
        /// </summary>
        [Preserve]
        [DataMember(Name = "unitySku", EmitDefaultValue = false)]
        public string UnitySku { get; private set; }
    }
}
