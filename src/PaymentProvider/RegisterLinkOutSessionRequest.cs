namespace UnityEngine.Purchasing.PaymentProviderService.PaymentProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Unity.Services.Authentication.Internal;
    using UnityEngine.Purchasing.PaymentProviderService.Http;
    using UnityEngine.Purchasing.PaymentProviderService.Models;
    using UnityEngine.Scripting;

    /// <summary>
    /// <para> Register a new order for an external storefront purchase.
    /// </summary>
    [Preserve]
    class RegisterLinkOutSessionRequest : PaymentProviderApiBaseRequest
    {
        [Preserve]
        public RegisterLinkOutSessionRequest(String projectId, String environmentId, LinkOutSessionRegisterRequest linkOutSessionRegisterRequest)
        {
            ProjectId = projectId;
            EnvironmentId = environmentId;
            LinkOutSessionRegisterRequest = linkOutSessionRegisterRequest;
            // Identifiers are concatenated unescaped into the path.
            PathAndQueryParams = "/v1/projects/" + projectId + "/environments/" + environmentId + "/link-out-session";
        }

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

        /// <summary>
        /// Provide the order information.
        /// GetLinkOutSessionRegisterRequest.
        /// </summary>
        [Preserve]
        public LinkOutSessionRegisterRequest LinkOutSessionRegisterRequest { get; }

        #region Implementation of IPaymentProviderApiRequest

        public string ConstructUrl(String requestBasePath)
        {
            return requestBasePath + PathAndQueryParams;
        }
        
        public byte[] ConstructBody()
        {
            // Serialised through the base class; the model is the whole JSON body of the POST.
            return ConstructBody(LinkOutSessionRegisterRequest);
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
            
            // An empty token leaves out the authorization header.
            if (!String.IsNullOrEmpty(accessToken.AccessToken))
            {
                requestHeaders.Add("authorization", "Bearer " + accessToken.AccessToken);
            }

            requestHeaders.Add("Unity-Client-Version", Application.unityVersion);
            requestHeaders.Add("Unity-Client-Mode", Scheduler.EngineStateHelper.IsPlaying ? "play" : "edit");

            // The consumed type gives Content-Type "application/json"; the POST fallback below is
            // only reached if this list produced nothing.
            String[] consumes =
            {
                "application/json",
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
            // Must match the "POST" the client sends, since it only controls the Content-Type
            // fallback.
            var verb = "POST";
            var contentTypeHeader = GenerateContentTypeHeader(consumes);
            if (!String.IsNullOrEmpty(contentTypeHeader))
            {
                requestHeaders.Add("Content-Type", contentTypeHeader);
            }
            else if (verb == "POST" || verb == "PATCH")
            {
                requestHeaders.Add("Content-Type", "application/json");
            }

            // Headers from the operation configuration are written last and win on key clashes.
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
