namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// What every operation returns: the reply's status and headers with its parsed body.
    /// </summary>
    internal class Response<T>
    {
        public Response(HttpClientResponse httpResponse, T result)
        {
            Headers = httpResponse.Headers;
            Status = httpResponse.StatusCode;
            Result = result;
        }

        public Dictionary<String, String> Headers { get; }

        public long Status { get; }

        public T Result { get; }
    }
}
