/*
 * Serializable value grouping one catalog listing's identifiers, product type and store-specific
 * overrides.
 */
namespace UnityEngine.Purchasing.PaymentProviderService
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    struct CatalogProductData
    {
        public string catalogListingId;
        public string unitySku;
        public CatalogProductType productType;
        /// <summary>
        /// Null unless assigned, because a struct's default value holds no list.
        /// </summary>
        public List<CatalogStoreOverride> storeOverrides;
    }
}
