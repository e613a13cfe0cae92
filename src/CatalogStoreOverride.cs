namespace UnityEngine.Purchasing.PaymentProviderService
{
    using System;

    /// <summary>
    /// A product's identifier in one store. Fields are public and lower-case so the engine's serializer
    /// can read and write them by name.
    /// </summary>
    [Serializable]
    struct CatalogStoreOverride
    {
        public string store;
        public string storeOverrideId;
    }
}
