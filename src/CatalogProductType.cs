namespace UnityEngine.Purchasing.PaymentProviderService
{
    /// <summary>
    /// The kind of a catalog product.
    /// </summary>
    enum CatalogProductType
    {
        Consumable,

        NonConsumable,

        Subscription,
    }
}
