namespace UnityEngine.Purchasing.PaymentProviderService.Apis
{
    using UnityEngine.Purchasing.PaymentProviderService.Http;

    /// <summary>
    /// Holds the HTTP client that every operation of an API client sends through.
    /// </summary>
    internal abstract class BaseApiClient
    {
        protected readonly IHttpClient HttpClient;

        /// <param name="httpClient">HTTP client instance to send requests.</param>
        protected BaseApiClient(IHttpClient httpClient)
        {
            HttpClient = httpClient;
        }
    }
}
