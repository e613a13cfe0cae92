namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;

    /// <summary>
    /// Thrown for a reply that is not a success: an error code, a code the operation does not
    /// expect, or a network error.
    /// </summary>
    internal class HttpException : Exception
    {
        public HttpException(HttpClientResponse response, String message, object actualError = null) : base(message)
        {
            Response = response;
            ActualError = actualError;
        }

        public HttpClientResponse Response { get; }

        /// <summary>
        /// The error body read into the model mapped to its status code; null where none is mapped.
        /// </summary>
        public object ActualError { get; }
    }
}
