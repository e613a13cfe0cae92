namespace UnityEngine.Purchasing.PaymentProviderService.PaymentProvider
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Unity.Services.Authentication.Internal;
    using UnityEngine.Purchasing.PaymentProviderService.Http;
    using UnityEngine.Scripting;

    /// <summary>
    /// <para> Lookup Store Overrides in bulk.
    /// </summary>
    [Preserve]
    class LookupStoreOverridesRequest : PaymentProviderApiBaseRequest
    {
        [Preserve]
        public LookupStoreOverridesRequest(String projectId, String store, List<String> storeOverrideId = null)
        {
            ProjectId = projectId;
            Store = store;
            StoreOverrideId = storeOverrideId;
            // Only the project appears in the path; the store and override IDs travel as query
            // parameters.
            PathAndQueryParams = "/v1/projects/" + projectId + "/catalog/store-overrides";
            var queryParams = new List<String>();
            // A null list adds no storeOverrideId parameter at all; an empty list is still passed
            // to AddParamsToQueryParams.
            if (StoreOverrideId != null)
            {
                var storeOverrideIdAsStringList = StoreOverrideId.Select(v => v.ToString()).ToList();
                // Each ID is added under the "form" style with the final flag set, so several IDs
                // become several storeOverrideId entries in the query.
                queryParams = AddParamsToQueryParams(queryParams, "storeOverrideId", storeOverrideIdAsStringList, "form", true);
            }
            // Store is optional; null or empty leaves it out of the query.
            if (!String.IsNullOrEmpty(Store))
            {
                queryParams = AddParamsToQueryParams(queryParams, "store", Store);
            }
            // The '?' is added only when at least one parameter exists, giving a bare path such as
            // "/v1/projects/p/catalog/store-overrides" when neither is set.
            if (queryParams.Count > 0)
                PathAndQueryParams += "?" + String.Join("&", queryParams);
        }

        private String PathAndQueryParams ;

        /// <summary>
        /// project identifier.
        /// GetProjectId.
        /// </summary>
        [Preserve]
        public String ProjectId { get; }

        /// <summary>
        /// target store e.g appleAppStore, googlePlay.
        /// GetStore.
        /// </summary>
        [Preserve]
        public String Store { get; }

        /// <summary>
        /// Store Override IDs to query for in bulk.
        /// GetStoreOverrideId.
        /// </summary>
        [Preserve]
        public List<String> StoreOverrideId { get; }

        #region Implementation of IPaymentProviderApiRequest

        /// <summary>
        /// The query string is already included in PathAndQueryParams, so the base path must not
        /// end with its own query.
        /// </summary>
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
            
            // Without a non-empty token the request goes out with no authorization header.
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

            // Caller headers override generated ones, including Accept and authorization.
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
