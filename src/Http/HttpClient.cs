/*
 * Sends one request through a single shared System.Net.Http.HttpClient and always hands back an
 * HttpClientResponse instead of throwing. Before sending, it places the body and headers on the
 * request, putting Content-Type on the content. A per-call cancellation token enforces the
 * timeout. The status, the body bytes and the flattened headers of the reply are copied into the
 * result. A connection failure or a timeout becomes a network-error response with status 0 and a
 * message.
 */
namespace UnityEngine.Purchasing.PaymentProviderService.Http
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Sends requests over System.Net.Http.
    /// </summary>
    internal class HttpClient : IHttpClient
    {
        /// <summary>
        /// Every call shares this one instance. Its own Timeout is infinite, so the only limit on a
        /// call is the per-request token below.
        /// </summary>
        static readonly System.Net.Http.HttpClient Client = new System.Net.Http.HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        /// <summary>
        /// A failure to connect or a timeout comes back as a response with IsNetworkError set.
        /// </summary>
        public async Task<HttpClientResponse> MakeRequestAsync(String method, String url, byte[] body, Dictionary<String, String> headers, int requestTimeout)
        {
            using var request = new HttpRequestMessage(new HttpMethod(method), url);
            if (body != null)
            {
                request.Content = new ByteArrayContent(body);
            }
            foreach (var header in headers)
            {
                // Content-Type belongs on the body's content, not on the request.
                if (String.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                {
                    if (request.Content != null)
                    {
                        // Without a body the Content-Type header is dropped, since there is no
                        // content to carry it.
                        request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(header.Value);
                    }
                }
                else
                {
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            // A requestTimeout of 30, for example, cancels the send after 30 seconds.
            using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(requestTimeout));
            try
            {
                using var response = await Client.SendAsync(request, timeout.Token);
                // SendAsync buffers the whole body by default, so this read happens within the
                // timeout.
                var data = await response.Content.ReadAsByteArrayAsync();
                var responseHeaders = new Dictionary<String, String>();
                foreach (var header in response.Headers)
                {
                    // Values of a multi-valued header are joined with ", ". Content headers are
                    // copied second, so they win on a shared key.
                    responseHeaders[header.Key] = String.Join(", ", header.Value);
                }
                foreach (var header in response.Content.Headers)
                {
                    responseHeaders[header.Key] = String.Join(", ", header.Value);
                }
                return new HttpClientResponse(responseHeaders, (long)response.StatusCode, !response.IsSuccessStatusCode, false, data, null);
            }
            catch (HttpRequestException e)
            {
                return new HttpClientResponse(new Dictionary<String, String>(), 0, false, true, null, e.Message);
            }
            catch (OperationCanceledException)
            {
                // The timeout cancels through the token, which surfaces as
                // OperationCanceledException.
                return new HttpClientResponse(new Dictionary<String, String>(), 0, false, true, null, "Request timed out after " + requestTimeout + " seconds");
            }
        }
    }
}
