namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The raw reply to one request, or the network error that kept it from coming.
    /// </summary>
    internal class HttpClientResponse
    {
        public HttpClientResponse(Dictionary<String, String> headers, long statusCode, bool isHttpError, bool isNetworkError, byte[] data, String errorMessage)
        {
            Headers = headers;
            StatusCode = statusCode;
            IsHttpError = isHttpError;
            IsNetworkError = isNetworkError;
            Data = data;
            ErrorMessage = errorMessage;
        }

        public Dictionary<String, String> Headers { get; }

        /// <summary>
        /// The HTTP status code; 0 for a network error.
        /// </summary>
        public long StatusCode { get; }

        /// <summary>
        /// True when the status code is not a success code.
        /// </summary>
        public bool IsHttpError { get; }

        /// <summary>
        /// True when no reply came: the connection failed or the timeout ran out.
        /// </summary>
        public bool IsNetworkError { get; }

        /// <summary>
        /// The body bytes.
        /// </summary>
        public byte[] Data { get; }

        public String ErrorMessage { get; }
    }
}
