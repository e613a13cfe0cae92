/*
 * Declares the operations of the payment provider service as one async method each. Every method
 * takes a request object from the PaymentProvider namespace and an optional per-call
 * Configuration. Each returns a Response that carries the reply's status, its headers and its body
 * parsed into the model named in the type argument.
 */
namespace UnityEngine.Purchasing.PaymentProviderService.Apis.PaymentProvider
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using UnityEngine.Purchasing.PaymentProviderService.Http;
    using UnityEngine.Purchasing.PaymentProviderService.Models;
    using PaymentProvider = UnityEngine.Purchasing.PaymentProviderService.PaymentProvider;

    /// <summary>
    /// The payment provider service's operations.
    /// </summary>
    internal interface IPaymentProviderApiClient
    {
        /// <summary>
        /// The client's configuration, merged over the defaults.
        /// </summary>
        Configuration Configuration { get; set; }

        /// <summary>
        /// GetOrderAsync, InitiatePaymentProviderOrderAsync and UpdateOrderAsync all answer with an
        /// OrderResponse, so a caller can read an order the same way after it is created, fetched
        /// or changed.
        /// </summary>
        Task<Response<OrderResponse>> GetOrderAsync(PaymentProvider.GetOrderRequest request, Configuration operationConfiguration = null);

        Task<Response<OrderResponse>> InitiatePaymentProviderOrderAsync(PaymentProvider.InitiatePaymentProviderOrderRequest request, Configuration operationConfiguration = null);

        /// <summary>
        /// The list holds one OrderResponse per order that the reply returns.
        /// </summary>
        Task<Response<List<OrderResponse>>> ListEntitledAsync(PaymentProvider.ListEntitledRequest request, Configuration operationConfiguration = null);

        Task<Response<PaymentProvidersResponse>> ListPaymentProvidersAsync(PaymentProvider.ListPaymentProvidersRequest request, Configuration operationConfiguration = null);

        /// <summary>
        /// The reply is two levels of string-keyed maps, and each inner value is a
        /// StoreOverrideMatch holding a catalog listing ID and a SKU.
        /// </summary>
        Task<Response<Dictionary<String,Dictionary<String,StoreOverrideMatch>>>> LookupStoreOverridesAsync(PaymentProvider.LookupStoreOverridesRequest request, Configuration operationConfiguration = null);

        Task<Response<LinkOutSessionRegisterResponse>> RegisterLinkOutSessionAsync(PaymentProvider.RegisterLinkOutSessionRequest request, Configuration operationConfiguration = null);

        Task<Response<OrderResponse>> UpdateOrderAsync(PaymentProvider.UpdateOrderRequest request, Configuration operationConfiguration = null);
    }
}
