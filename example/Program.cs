// Calls each operation of the payment provider service once and prints what comes back.
// Usage: dotnet run --project example -- <base URL of the service>
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity.Services.Authentication.Internal;
using UnityEngine.Purchasing.PaymentProviderService.Apis.PaymentProvider;
using UnityEngine.Purchasing.PaymentProviderService.Http;
using UnityEngine.Purchasing.PaymentProviderService.Models;
using Requests = UnityEngine.Purchasing.PaymentProviderService.PaymentProvider;

// Both IDs are new random GUIDs on each run and are passed unchanged into every request below.
var projectId = Guid.NewGuid().ToString();
var environmentId = Guid.NewGuid().ToString();
var playerId = "example-player";
// The base URL comes from the first command-line argument. The three nulls leave the timeout, the
// retries and the extra headers unset, so they come from whatever configuration this one is merged
// with.
var client = new PaymentProviderApiClient(new HttpClient(), new StaticAccessToken(playerId), new Configuration(args[0], null, null, null));

// Prints one line for each operation. On success it returns the parsed body. On an HttpException
// it returns default, which is null for these model types, and the caller checks for that. Any
// other exception, such as a ResponseDeserializationException, is not caught and ends the program.
async Task<T> Call<T>(string name, Func<Task<Response<T>>> operation)
{
    try
    {
        var response = await operation();
        Console.WriteLine(name + ": " + response.Status + " " + IsolatedJsonConvert.SerializeObject(response.Result));
        return response.Result;
    }
    catch (HttpException e)
    {
        // When the error model is wrapped in an IOneOf, the wrapped value is printed instead, so
        // the output names the concrete model type.
        var error = e.ActualError is IOneOf oneOf ? oneOf.Value : e.ActualError;
        // ActualError is null for an unmapped status code or a network error, and then the
        // exception message is printed. For a network error the status code is 0.
        Console.WriteLine(name + ": " + e.Response.StatusCode + " " + (error == null ? e.Message : error.GetType().Name + " " + IsolatedJsonConvert.SerializeObject(error)));
        return default;
    }
}

var providers = await Call("list payment providers", () => client.ListPaymentProvidersAsync(new Requests.ListPaymentProvidersRequest(projectId, environmentId)));
// The later calls use these replies: a failure of either ends the example.
if (providers == null) return;
// The order names the first provider in the list returned above and asks for a single SKU in USD.
var orderRequest = new OrderRequest(new Player(playerId), "USD", skus: new List<string> { "gems_100" }, paymentProvider: providers.PaymentProviders[0]);
var order = await Call("create an order", () => client.InitiatePaymentProviderOrderAsync(new Requests.InitiatePaymentProviderOrderRequest(projectId, environmentId, orderRequest)));
if (order == null) return;
// The new order's Id, in string form, selects the order just created.
await Call("get the order", () => client.GetOrderAsync(new Requests.GetOrderRequest(projectId, environmentId, order.Id.ToString())));
await Call("update the order", () => client.UpdateOrderAsync(new Requests.UpdateOrderRequest(projectId, environmentId, order.Id.ToString(), new UpdateOrderRequest("fulfilled"))));
await Call("list entitled orders", () => client.ListEntitledAsync(new Requests.ListEntitledRequest(projectId, environmentId)));
// This call takes no environment ID. It asks which catalog products match the given store's
// override IDs.
await Call("look up store overrides", () => client.LookupStoreOverridesAsync(new Requests.LookupStoreOverridesRequest(projectId, "googlePlay", new List<string> { "com.game.gems100" })));
await Call("register a link-out session", () => client.RegisterLinkOutSessionAsync(new Requests.RegisterLinkOutSessionRequest(projectId, environmentId, new LinkOutSessionRegisterRequest(new PlayerIdentity(playerId), new DeviceInfo("console")))));
