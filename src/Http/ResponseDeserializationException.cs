namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;

    /// <summary>
    /// Thrown when a reply's body cannot be read into its model.
    /// </summary>
    internal class ResponseDeserializationException : Exception
    {
        public ResponseDeserializationException(String message) : base(message)
        {
        }
    }
}
