namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;

    /// <summary>
    /// A reply that can be one of several models; the discriminator picks which.
    /// </summary>
    internal interface IOneOf
    {
        /// <summary>
        /// The parsed model.
        /// </summary>
        object Value { get; }

        /// <summary>
        /// The model's type.
        /// </summary>
        Type Type { get; }
    }
}
