namespace UnityEngine.Purchasing.PaymentProviderService.PaymentProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Unity.Services.Authentication.Internal;
    using UnityEngine.Purchasing.PaymentProviderService.Http;
    using UnityEngine.Scripting;

    /// <summary>
    /// <para> Get order.
    /// </summary>
    [Preserve]
    class GetOrderRequest : PaymentProviderApiBaseRequest
    {
        [Preserve]
        public GetOrderRequest(String projectId, String environmentId, String orderId)
        {
            ProjectId = projectId;
            EnvironmentId = environmentId;
            OrderId = orderId;
            PathAndQueryParams = "/v1/projects/" + projectId + "/environments/" + environmentId + "/orders/" + orderId;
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
        /// order identifier.
        /// GetOrderId.
        /// </summary>
        [Preserve]
        public String OrderId { get; }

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
            
            if (!String.IsNullOrEmpty(accessToken.AccessToken))
            {
                requestHeaders.Add("authorization", "Bearer " + accessToken.AccessToken);
            }

            requestHeaders.Add("Unity-Client-Version", Application.unityVersion);
            requestHeaders.Add("Unity-Client-Mode", Scheduler.EngineStateHelper.IsPlaying ? "play" : "edit");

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
