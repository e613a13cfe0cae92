namespace UnityEngine.Purchasing.PaymentProviderService.Apis.PaymentProvider
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Unity.Services.Authentication.Internal;
    using UnityEngine.Purchasing.PaymentProviderService.Http;
    using UnityEngine.Purchasing.PaymentProviderService.Models;
    using PaymentProvider = UnityEngine.Purchasing.PaymentProviderService.PaymentProvider;

    internal class PaymentProviderApiClient : BaseApiClient, IPaymentProviderApiClient
    {
        private IAccessToken _accessToken;
        /// <summary>
        /// Fallback timeout used both in the default configuration and when a merged configuration
        /// still has no RequestTimeout.
        /// </summary>
        private const int _baseTimeout = 10;
        private Configuration _configuration;

        public Configuration Configuration
        {
            get
            {
                // Rebuilt on every read, so defaults are fixed here and only _configuration can
                // change them.
                var defaultConfiguration = new Configuration("https://iap.services.api.unity.com", _baseTimeout, 4, null);
                // The stored overrides come first and the defaults fill whatever they leave unset;
                // with no overrides the defaults alone apply.
                return Configuration.MergeConfigurations(_configuration, defaultConfiguration);
            }
            // Stores the overrides only; reading back returns the merged result, not this value.
            set => _configuration = value;
        }

        /// <param name="httpClient">HTTP client instance to send requests.</param>
        /// <param name="accessToken">Bearer token for API authorization.</param>
        /// <param name="configuration">Optional overrides for base configuration. Configuration will be merged with base configuration</param>
        public PaymentProviderApiClient(IHttpClient httpClient, IAccessToken accessToken, Configuration configuration = null) : base(httpClient)
        {
            _configuration = configuration;
            _accessToken = accessToken;
        }

        /// <summary>
        /// <para> Get order.
        /// </summary>
        /// <param name="request"> GetOrderRequest.</param>
        /// <param name="operationConfiguration"> Per operation overrides for the base Configuration </param>
        /// <returns>GetOrderResponse with OperationResult's Result type OrderResponse, which can reflect any HTTP status code.</returns>
        public async Task<Response<OrderResponse>> GetOrderAsync(PaymentProvider.GetOrderRequest request, Configuration operationConfiguration = null)
        {
            // Status codes missing from this map, such as 400 here, are left to ResponseHandler to
            // treat as unexpected.
            var statusCodeToTypeMap = new Dictionary<String, Type>()
            {
                {"200", typeof(OrderResponse)},
                {"401", typeof(BasicErrorResponse)},
                {"403", typeof(BasicErrorResponse)},
                {"404", typeof(BasicErrorResponse)},
                {"429", typeof(BasicErrorResponse)},
                {"500", typeof(BasicErrorResponse)},
                {"503", typeof(BasicErrorResponse)},
            };

            // Per-call settings take precedence over the client configuration, which in turn sits
            // over the defaults.
            var config = Configuration.MergeConfigurations(operationConfiguration, Configuration);

            var response = await HttpClient.MakeRequestAsync(
                "GET",
                request.ConstructUrl(config.BasePath),
                request.ConstructBody(),
                request.ConstructHeaders(_accessToken, config),
                config.RequestTimeout ?? _baseTimeout);

            var result = ResponseHandler.HandleAsyncResponse<OrderResponse>(
                response, statusCodeToTypeMap);

            // The raw response is kept with the parsed result so callers can read status and
            // headers for any code.
            return new Response<OrderResponse>(response, result);
        }

        /// <summary>
        /// <para> Create a new order with a payment provider.
        /// </summary>
        /// <param name="request"> InitiatePaymentProviderOrderRequest.</param>
        /// <param name="operationConfiguration"> Per operation overrides for the base Configuration </param>
        /// <returns>InitiatePaymentProviderOrderResponse with OperationResult's Result type OrderResponse, which can reflect any HTTP status code.</returns>
        public async Task<Response<OrderResponse>> InitiatePaymentProviderOrderAsync(PaymentProvider.InitiatePaymentProviderOrderRequest request, Configuration operationConfiguration = null)
        {
            var statusCodeToTypeMap = new Dictionary<String, Type>()
            {
                {"200", typeof(OrderResponse)},
                {"400", typeof(InitiatePaymentProviderOrder400ResponseOneOf)},
                {"401", typeof(BasicErrorResponse)},
                {"403", typeof(BasicErrorResponse)},
                {"404", typeof(BasicErrorResponse)},
                {"409", typeof(BasicErrorResponse)},
                {"422", typeof(BasicErrorResponse)},
                {"429", typeof(BasicErrorResponse)},
                {"500", typeof(BasicErrorResponse)},
                {"503", typeof(BasicErrorResponse)},
            };

            var config = Configuration.MergeConfigurations(operationConfiguration, Configuration);

            var response = await HttpClient.MakeRequestAsync(
                "POST",
                request.ConstructUrl(config.BasePath),
                request.ConstructBody(),
                request.ConstructHeaders(_accessToken, config),
                config.RequestTimeout ?? _baseTimeout);

            var result = ResponseHandler.HandleAsyncResponse<OrderResponse>(
                response, statusCodeToTypeMap);

            return new Response<OrderResponse>(response, result);
        }

        /// <summary>
        /// <para> List entitled orders.
        /// </summary>
        /// <param name="request"> ListEntitledRequest.</param>
        /// <param name="operationConfiguration"> Per operation overrides for the base Configuration </param>
        /// <returns>ListEntitledResponse with OperationResult's Result type List&lt;OrderResponse&gt;, which can reflect any HTTP status code.</returns>
        public async Task<Response<List<OrderResponse>>> ListEntitledAsync(PaymentProvider.ListEntitledRequest request, Configuration operationConfiguration = null)
        {
            var statusCodeToTypeMap = new Dictionary<String, Type>()
            {
                {"200", typeof(List<OrderResponse>)},
                {"401", typeof(BasicErrorResponse)},
                {"403", typeof(BasicErrorResponse)},
                {"404", typeof(BasicErrorResponse)},
                {"429", typeof(BasicErrorResponse)},
                {"500", typeof(BasicErrorResponse)},
                {"503", typeof(BasicErrorResponse)},
            };

            var config = Configuration.MergeConfigurations(operationConfiguration, Configuration);

            var response = await HttpClient.MakeRequestAsync(
                "GET",
                request.ConstructUrl(config.BasePath),
                request.ConstructBody(),
                request.ConstructHeaders(_accessToken, config),
                config.RequestTimeout ?? _baseTimeout);

            var result = ResponseHandler.HandleAsyncResponse<List<OrderResponse>>(
                response, statusCodeToTypeMap);

            return new Response<List<OrderResponse>>(response, result);
        }

        /// <summary>
        /// <para> List payment providers.
        /// </summary>
        /// <param name="request"> ListPaymentProvidersRequest.</param>
        /// <param name="operationConfiguration"> Per operation overrides for the base Configuration </param>
        /// <returns>ListPaymentProvidersResponse with OperationResult's Result type PaymentProvidersResponse, which can reflect any HTTP status code.</returns>
        public async Task<Response<PaymentProvidersResponse>> ListPaymentProvidersAsync(PaymentProvider.ListPaymentProvidersRequest request, Configuration operationConfiguration = null)
        {
            // This operation maps no 404 or 429, unlike the others.
            var statusCodeToTypeMap = new Dictionary<String, Type>()
            {
                {"200", typeof(PaymentProvidersResponse)},
                {"401", typeof(BasicErrorResponse)},
                {"403", typeof(BasicErrorResponse)},
                {"500", typeof(BasicErrorResponse)},
                {"503", typeof(BasicErrorResponse)},
            };

            var config = Configuration.MergeConfigurations(operationConfiguration, Configuration);

            var response = await HttpClient.MakeRequestAsync(
                "GET",
                request.ConstructUrl(config.BasePath),
                request.ConstructBody(),
                request.ConstructHeaders(_accessToken, config),
                config.RequestTimeout ?? _baseTimeout);

            var result = ResponseHandler.HandleAsyncResponse<PaymentProvidersResponse>(
                response, statusCodeToTypeMap);

            return new Response<PaymentProvidersResponse>(response, result);
        }

        /// <summary>
        /// <para> Lookup Store Overrides in bulk.
        /// </summary>
        /// <param name="request"> LookupStoreOverridesRequest.</param>
        /// <param name="operationConfiguration"> Per operation overrides for the base Configuration </param>
        /// <returns>LookUpStoreOverridesResponse with OperationResult's Result type Dictionary&lt;String,Dictionary&lt;String,StoreOverrideMatch&gt;&gt;, which can reflect any HTTP status code.</returns>
        public async Task<Response<Dictionary<String,Dictionary<String,StoreOverrideMatch>>>> LookupStoreOverridesAsync(PaymentProvider.LookupStoreOverridesRequest request, Configuration operationConfiguration = null)
        {
            var statusCodeToTypeMap = new Dictionary<String, Type>()
            {
                {"200", typeof(Dictionary<String,Dictionary<String,StoreOverrideMatch>>)},
                {"400", typeof(InitiatePaymentProviderOrder400ResponseOneOf)},
                {"401", typeof(BasicErrorResponse)},
                {"403", typeof(BasicErrorResponse)},
                {"404", typeof(BasicErrorResponse)},
                {"429", typeof(BasicErrorResponse)},
                {"500", typeof(BasicErrorResponse)},
                {"503", typeof(BasicErrorResponse)},
            };

            var config = Configuration.MergeConfigurations(operationConfiguration, Configuration);

            var response = await HttpClient.MakeRequestAsync(
                "GET",
                request.ConstructUrl(config.BasePath),
                request.ConstructBody(),
                request.ConstructHeaders(_accessToken, config),
                config.RequestTimeout ?? _baseTimeout);

            var result = ResponseHandler.HandleAsyncResponse<Dictionary<String,Dictionary<String,StoreOverrideMatch>>>(
                response, statusCodeToTypeMap);

            return new Response<Dictionary<String,Dictionary<String,StoreOverrideMatch>>>(response, result);
        }

        /// <summary>
        /// <para> Register a new order for an external storefront purchase.
        /// </summary>
        /// <param name="request"> RegisterLinkOutSessionRequest.</param>
        /// <param name="operationConfiguration"> Per operation overrides for the base Configuration </param>
        /// <returns>RegisterLinkOutSessionResponse with OperationResult's Result type LinkOutSessionRegisterResponse, which can reflect any HTTP status code.</returns>
        public async Task<Response<LinkOutSessionRegisterResponse>> RegisterLinkOutSessionAsync(PaymentProvider.RegisterLinkOutSessionRequest request, Configuration operationConfiguration = null)
        {
            var statusCodeToTypeMap = new Dictionary<String, Type>()
            {
                {"200", typeof(LinkOutSessionRegisterResponse)},
                {"400", typeof(InitiatePaymentProviderOrder400ResponseOneOf)},
                {"401", typeof(BasicErrorResponse)},
                {"403", typeof(BasicErrorResponse)},
                {"422", typeof(BasicErrorResponse)},
                {"429", typeof(BasicErrorResponse)},
                {"500", typeof(BasicErrorResponse)},
                {"503", typeof(BasicErrorResponse)},
            };

            var config = Configuration.MergeConfigurations(operationConfiguration, Configuration);

            var response = await HttpClient.MakeRequestAsync(
                "POST",
                request.ConstructUrl(config.BasePath),
                request.ConstructBody(),
                request.ConstructHeaders(_accessToken, config),
                config.RequestTimeout ?? _baseTimeout);

            var result = ResponseHandler.HandleAsyncResponse<LinkOutSessionRegisterResponse>(
                response, statusCodeToTypeMap);

            return new Response<LinkOutSessionRegisterResponse>(response, result);
        }

        /// <summary>
        /// <para> Update an order.
        /// </summary>
        /// <param name="request"> UpdateOrderRequest.</param>
        /// <param name="operationConfiguration"> Per operation overrides for the base Configuration </param>
        /// <returns>UpdateOrderResponse with OperationResult's Result type OrderResponse, which can reflect any HTTP status code.</returns>
        public async Task<Response<OrderResponse>> UpdateOrderAsync(PaymentProvider.UpdateOrderRequest request, Configuration operationConfiguration = null)
        {
            var statusCodeToTypeMap = new Dictionary<String, Type>()
            {
                {"200", typeof(OrderResponse)},
                {"401", typeof(BasicErrorResponse)},
                {"403", typeof(BasicErrorResponse)},
                {"404", typeof(BasicErrorResponse)},
                {"409", typeof(BasicErrorResponse)},
                {"429", typeof(BasicErrorResponse)},
                {"500", typeof(BasicErrorResponse)},
                {"503", typeof(BasicErrorResponse)},
            };

            var config = Configuration.MergeConfigurations(operationConfiguration, Configuration);

            var response = await HttpClient.MakeRequestAsync(
                "PATCH",
                request.ConstructUrl(config.BasePath),
                request.ConstructBody(),
                request.ConstructHeaders(_accessToken, config),
                config.RequestTimeout ?? _baseTimeout);

            var result = ResponseHandler.HandleAsyncResponse<OrderResponse>(
                response, statusCodeToTypeMap);

            return new Response<OrderResponse>(response, result);
        }
    }
}
