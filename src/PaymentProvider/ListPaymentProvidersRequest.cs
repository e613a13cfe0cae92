namespace UnityEngine.Purchasing.PaymentProviderService.PaymentProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Unity.Services.Authentication.Internal;
    using UnityEngine.Purchasing.PaymentProviderService.Http;
    using UnityEngine.Scripting;

    /// <summary>
    /// <para> List payment providers.
    /// </summary>
    [Preserve]
    class ListPaymentProvidersRequest : PaymentProviderApiBaseRequest
    {
        [Preserve]
        public ListPaymentProvidersRequest(String projectId, String environmentId)
        {
            ProjectId = projectId;
            EnvironmentId = environmentId;
            // Path segments are appended as given, with no escaping, so identifiers containing
            // '/', '?' or '&' would change the route.
            PathAndQueryParams = "/v1/projects/" + projectId + "/environments/" + environmentId + "/payment-providers";
        }

        /// <summary>
        /// Built once in the constructor; ConstructUrl only prefixes the base path, so later
        /// changes to the identifiers are not reflected.
        /// </summary>
        private String PathAndQueryParams ;

        /// <summary>
        /// project identifier.
        /// GetProjectId.
        /// </summary>
        [Preserve]
        public String ProjectId { get; }

        /// <summary>
        /// environment identifier.
        /// GetEnvironmentId.
        /// </summary>
        [Preserve]
        public String EnvironmentId { get; }

        #region Implementation of IPaymentProviderApiRequest

        public string ConstructUrl(String requestBasePath)
        {
            return requestBasePath + PathAndQueryParams;
        }
         
        public byte[] ConstructBody()
        {
            return null; // no body needed
        }

        /// <summary>
        /// Constructs the headers for the API request.
        /// </summary>
        /// <param name="accessToken">The access token used for authorization.</param>
        /// <param name="operationConfiguration">The configuration settings for the operation (optional).</param>
        /// <returns>A dictionary containing the constructed headers for the API request.</returns>
        /// <remarks>
        /// This method generates the necessary headers for an API request, including the authorization header,
        /// client version, client mode, accept header, and content type header.
        /// The authorization header is constructed using the provided access token.
        /// The client version and client mode are obtained from `Application.unityVersion` and
        /// `EngineStateHelper.IsPlaying`, respectively.
        /// The accept header is generated based on the list of produced content types.
        /// The content type header is generated based on the list of consumed content types.
        /// If the operation configuration is provided and contains headers, they will be added to the generated headers.
        /// </remarks>
        public Dictionary<String, String> ConstructHeaders(IAccessToken accessToken, Configuration operationConfiguration = null)
        {
            var requestHeaders = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
            
            // An empty or null token omits the authorization header rather than sending "Bearer "
            // alone; accessToken itself must not be null.
            if (!String.IsNullOrEmpty(accessToken.AccessToken))
            {
                requestHeaders.Add("authorization", "Bearer " + accessToken.AccessToken);
            }

            requestHeaders.Add("Unity-Client-Version", Application.unityVersion);
            requestHeaders.Add("Unity-Client-Mode", Scheduler.EngineStateHelper.IsPlaying ? "play" : "edit");

            // Empty because this GET sends no body, so no Content-Type is derived from it.
            String[] consumes =
            {
            };
            String[] produces =
            {
                "application/json",
                "application/problem+json",
            };
            var acceptHeader = GenerateAcceptHeader(produces);
            if (!String.IsNullOrEmpty(acceptHeader))
            {
                requestHeaders.Add("Accept", acceptHeader);
            }
            // The verb here only decides the Content-Type fallback; the client passes its own verb
            // to the HTTP call, so the two must be kept in step by hand.
            var verb = "GET";
            var contentTypeHeader = GenerateContentTypeHeader(consumes);
            if (!String.IsNullOrEmpty(contentTypeHeader))
            {
                requestHeaders.Add("Content-Type", contentTypeHeader);
            }
            else if (verb == "POST" || verb == "PATCH")
            {
                requestHeaders.Add("Content-Type", "application/json");
            }

            // Per-call headers are applied last with the indexer, so they replace any generated
            // header of the same key instead of throwing as Add would.
            if (operationConfiguration?.Headers != null)
            {
                foreach (var header in operationConfiguration.Headers)
                {
                    requestHeaders[header.Key] = header.Value;
                }
            }

            return requestHeaders;
        }

        #endregion
    }
}
