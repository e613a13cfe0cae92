/*
 * Runs each API operation of PaymentProviderApiClient against a PaymentProviderStandIn on a local
 * port and checks the typed results and errors that come back. xUnit builds a new instance for
 * each test, so every test gets its own server, empty order store and fresh project and
 * environment ids, and Dispose closes the listener. Orders are created through the client, and the
 * server's MarkPaid stands in for a player paying between calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PaymentProviderServer;
using Unity.Services.Authentication.Internal;
using UnityEngine.Purchasing.PaymentProviderService.Apis.PaymentProvider;
using UnityEngine.Purchasing.PaymentProviderService.Http;
using UnityEngine.Purchasing.PaymentProviderService.Models;
using Xunit;
using Requests = UnityEngine.Purchasing.PaymentProviderService.PaymentProvider;

public class ClientOperationTests : IDisposable
{
    readonly PaymentProviderStandIn _server;
    readonly PaymentProviderApiClient _client;
    readonly string _project = Guid.NewGuid().ToString();
    readonly string _environment = Guid.NewGuid().ToString();
    const string PlayerId = "player-1";

    public ClientOperationTests()
    {
        _server = new PaymentProviderStandIn(RulesTests.FreePort());
        _server.Start();
        _client = new PaymentProviderApiClient(new HttpClient(), new StaticAccessToken(PlayerId), new Configuration(_server.BaseUrl, null, null, null));
    }

    public void Dispose() => _server.Dispose();

    async Task<OrderResponse> CreateOrder(Guid linkOutSessionId = default)
    {
        var request = new OrderRequest(new Player(PlayerId), "USD", skus: new List<string> { "gems_100" }, uiMode: "embedded", linkOutSessionId: linkOutSessionId);
        return (await _client.InitiatePaymentProviderOrderAsync(new Requests.InitiatePaymentProviderOrderRequest(_project, _environment, request))).Result;
    }

    [Fact]
    public async Task ListsPaymentProviders()
    {
        var response = await _client.ListPaymentProvidersAsync(new Requests.ListPaymentProvidersRequest(_project, _environment));

        Assert.Equal(200, response.Status);
        Assert.Equal(new[] { "webpay", "cardpay" }, response.Result.PaymentProviders);
    }

    [Fact]
    public async Task CreatesAnOrderAndReadsAValidationErrorThroughTheOneOf()
    {
        var order = await CreateOrder();

        Assert.Equal("pending", order.Status);
        Assert.Equal(PlayerId, order.PlayerId);
        Assert.Equal(Guid.Parse(_project), order.ProjectId);
        Assert.Equal("gems_100", Assert.Single(order.LineItems).Sku);
        Assert.False(string.IsNullOrEmpty(order.EmbeddedInfo.ClientSecret));

        var invalid = new OrderRequest(new Player(PlayerId), "USD");
        var error = await Assert.ThrowsAsync<HttpException>(() => _client.InitiatePaymentProviderOrderAsync(new Requests.InitiatePaymentProviderOrderRequest(_project, _environment, invalid)));
        var oneOf = Assert.IsType<InitiatePaymentProviderOrder400ResponseOneOf>(error.ActualError);
        Assert.Equal("problems/validation", Assert.IsType<ValidationErrorResponse>(oneOf.Value).Type);
    }

    [Fact]
    public async Task ReadsAnOrderBack()
    {
        var order = await CreateOrder();

        var response = await _client.GetOrderAsync(new Requests.GetOrderRequest(_project, _environment, order.Id.ToString()));

        Assert.Equal(order.Id, response.Result.Id);
        Assert.Equal(order.Url, response.Result.Url);
    }

    [Fact]
    public async Task RefusesToFulfilAnUnpaidOrderAndFulfilsAPaidOne()
    {
        var order = await CreateOrder();
        // The same request is sent twice. The first send gets 409 because the new order is still
        // "pending", and the second succeeds only after MarkPaid moves it to "paid".
        var update = new Requests.UpdateOrderRequest(_project, _environment, order.Id.ToString(), new UpdateOrderRequest("fulfilled"));

        var refused = await Assert.ThrowsAsync<HttpException>(() => _client.UpdateOrderAsync(update));
        Assert.Equal(409, Assert.IsType<BasicErrorResponse>(refused.ActualError).Status);

        _server.MarkPaid(order.Id.ToString());
        var fulfilled = (await _client.UpdateOrderAsync(update)).Result;
        Assert.Equal("fulfilled", fulfilled.Status);
        Assert.NotNull(fulfilled.FulfilledAt);
    }

    [Fact]
    public async Task ListsEntitledOrdersOnceTheyArePaid()
    {
        var order = await CreateOrder();
        var request = new Requests.ListEntitledRequest(_project, _environment);

        Assert.Empty((await _client.ListEntitledAsync(request)).Result);

        _server.MarkPaid(order.Id.ToString());
        Assert.Equal(order.Id, Assert.Single((await _client.ListEntitledAsync(request)).Result).Id);
    }

    [Fact]
    public async Task LooksUpStoreOverridesByIdAndStore()
    {
        // This route names no environment. Because the store is given, each id maps only to
        // catalog entries for "googlePlay", which is why the first id yields exactly one entry.
        var request = new Requests.LookupStoreOverridesRequest(_project, "googlePlay", new List<string> { "com.game.gems100", "com.game.noads" });

        var result = (await _client.LookupStoreOverridesAsync(request)).Result;

        Assert.Equal("listing-gems-100", Assert.Single(result["com.game.gems100"]).Value.CatalogListingId);
        Assert.Equal("no_ads", result["com.game.noads"]["googlePlay"].UnitySku);
    }

    [Fact]
    public async Task RegistersALinkOutSessionThatAnOrderThenNames()
    {
        var session = new LinkOutSessionRegisterRequest(new PlayerIdentity(PlayerId), new DeviceInfo("console"));

        var sessionId = (await _client.RegisterLinkOutSessionAsync(new Requests.RegisterLinkOutSessionRequest(_project, _environment, session))).Result.LinkOutSessionId;

        Assert.NotEqual(Guid.Empty, sessionId);
        Assert.Equal("pending", (await CreateOrder(sessionId)).Status);
    }

    [Fact]
    public async Task PerCallBasePathAndHeadersReachTheServer()
    {
        // The client's own configuration points at port 1 and carries an empty token, so the
        // authorization header is left out. A 200 can only come from the per-call base path and
        // the per-call authorization header, which ConstructHeaders copies over the generated
        // headers.
        var client = new PaymentProviderApiClient(new HttpClient(), new StaticAccessToken(""), new Configuration("http://127.0.0.1:1", 5, null, null));
        var perCall = new Configuration(_server.BaseUrl, null, null, new Dictionary<string, string> { ["authorization"] = "Bearer " + PlayerId });

        var response = await client.ListPaymentProvidersAsync(new Requests.ListPaymentProvidersRequest(_project, _environment), perCall);

        Assert.Equal(200, response.Status);
    }
}
