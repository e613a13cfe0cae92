namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Sends one HTTP request and returns its reply, whatever its status.
    /// </summary>
    internal interface IHttpClient
    {
        /// <param name="method">The HTTP verb.</param>
        /// <param name="url">The full URL, query included.</param>
        /// <param name="body">The body bytes, or null for none.</param>
        /// <param name="headers">The request headers, Content-Type included.</param>
        /// <param name="requestTimeout">The timeout in seconds.</param>
        Task<HttpClientResponse> MakeRequestAsync(String method, String url, byte[] body, Dictionary<String, String> headers, int requestTimeout);
    }
}
