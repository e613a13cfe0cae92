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
        
        
        /// <summary>
        /// Convert to raw string, for path or cookie params
        /// This will be used when the property is being used as a path, cookie param etc, when it needs to be in a string format
        /// </summary>
        internal string SerializeAsPathParam()
        {
            var result_path = "";

            if (CatalogListingId != null)
            {
                result_path += $"catalogListingId," + CatalogListingId + ",";
            }

            if (UnitySku != null)
            {
                result_path += $"unitySku," + UnitySku;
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
            
            if (CatalogListingId != null)
            {
               var value = CatalogListingId.ToString();
               queryParams.Add("catalogListingId", value);
            }

            if (UnitySku != null)
            {
               var value = UnitySku.ToString();
               queryParams.Add("unitySku", value);
            }

            return queryParams;
        }
    }
}
