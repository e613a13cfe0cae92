/*
 * Tests the payment provider client's rules for layering configuration, building headers, URLs and
 * JSON bodies, and turning HTTP replies into models or exceptions. Most tests build a request or
 * model directly, call one method and compare the result with a literal. The only live network
 * call goes to a loopback port that was just freed, so the connection fails. The header test sets
 * the global Application.isPlaying flag itself before each call that reads it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Unity.Services.Authentication.Internal;
using UnityEngine;
using UnityEngine.Purchasing.PaymentProviderService.Apis.PaymentProvider;
using UnityEngine.Purchasing.PaymentProviderService.Http;
using UnityEngine.Purchasing.PaymentProviderService.Models;
using Xunit;
using Requests = UnityEngine.Purchasing.PaymentProviderService.PaymentProvider;

public class RulesTests
{
    /// <summary>
    /// Binding to port 0 lets the OS pick an unused loopback port; stopping the listener releases
    /// it, so a later connect to that port should be refused and yield a network error.
    /// </summary>
    internal static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void PerCallConfigurationSitsOverTheClientsWhichSitsOverTheDefaults()
    {
        var client = new PaymentProviderApiClient(new HttpClient(), new StaticAccessToken("p"),
            new Configuration(null, 3, null, new Dictionary<string, string> { ["a"] = "client", ["b"] = "client" }));
        var perCall = new Configuration("http://127.0.0.1:1", null, null, new Dictionary<string, string> { ["b"] = "call" });

        // Per key, the per-call value wins, then the client's, then a default. For example,
        // BasePath comes from perCall, RequestTimeout 3 from the client, and NumberOfRetries 4
        // from neither, so it is a default. Header "b" takes "call", while "a" keeps "client".
        var merged = Configuration.MergeConfigurations(perCall, client.Configuration);

        Assert.Equal("http://127.0.0.1:1", merged.BasePath);
        Assert.Equal(3, merged.RequestTimeout);
        Assert.Equal(4, merged.NumberOfRetries);
        Assert.Equal(new Dictionary<string, string> { ["a"] = "client", ["b"] = "call" }, merged.Headers);
        // Header keys merge case-insensitively: "Accept" from the call replaces "accept" from the
        // client, leaving a single entry.
        Assert.Null(Configuration.MergeConfigurations(null, null));
        Assert.Equal("call", Assert.Single(Configuration.MergeConfigurations(new Configuration(null, null, null, new Dictionary<string, string> { ["Accept"] = "call" }),
            new Configuration(null, null, null, new Dictionary<string, string> { ["accept"] = "client" })).Headers).Value);
    }

    [Fact]
    public void RequestHeadersFollowTheTokenTheModeTheVerbAndThePerCallHeaders()
    {
        var get = new Requests.ListPaymentProvidersRequest("p", "e");
        var patch = new Requests.UpdateOrderRequest("p", "e", "o", new UpdateOrderRequest("fulfilled"));

        // The mode header follows this global flag at the moment headers are built, so each
        // request is built right after setting it.
        Application.isPlaying = true;
        var getHeaders = get.ConstructHeaders(new StaticAccessToken("token"));
        Application.isPlaying = false;
        var patchHeaders = patch.ConstructHeaders(new StaticAccessToken(""),
            new Configuration(null, null, null, new Dictionary<string, string> { ["Accept"] = "text/plain" }));

        // The GET gets a bearer header and the default Accept, with no Content-Type. The PATCH has
        // a body, so it gets Content-Type. Its empty token gives no authorization header, and its
        // per-call Accept replaces the default.
        Assert.Equal("Bearer token", getHeaders["authorization"]);
        Assert.Equal("play", getHeaders["Unity-Client-Mode"]);
        Assert.Equal("application/json, application/problem+json", getHeaders["Accept"]);
        Assert.False(getHeaders.ContainsKey("Content-Type"));
        Assert.False(patchHeaders.ContainsKey("authorization"));
        Assert.Equal("edit", patchHeaders["Unity-Client-Mode"]);
        Assert.Equal("application/json", patchHeaders["Content-Type"]);
        Assert.Equal("text/plain", patchHeaders["Accept"]);

        var overridden = get.ConstructHeaders(new StaticAccessToken("token"),
            new Configuration(null, null, null, new Dictionary<string, string> { ["Authorization"] = "Bearer other" }));
        // A per-call Authorization replaces the token-derived one whatever its case, so exactly
        // one authorization key remains.
        Assert.Equal("Bearer other", Assert.Single(overridden, header => header.Key.ToLowerInvariant() == "authorization").Value);
    }

    [Fact]
    public void StoreOverridesUrlRepeatsIdsEscapesValuesAndLeavesOutWhatIsUnset()
    {
        // Each id becomes its own storeOverrideId parameter, escaped ("a b" to a%20b, "c&d" to
        // c%26d), before store. An empty store is dropped, and with a null store and no ids there
        // is no query string at all.
        Assert.Equal("http://h/v1/projects/p/catalog/store-overrides?storeOverrideId=a%20b&storeOverrideId=c%26d&store=googlePlay",
            new Requests.LookupStoreOverridesRequest("p", "googlePlay", new List<string> { "a b", "c&d" }).ConstructUrl("http://h"));
        Assert.Equal("http://h/v1/projects/p/catalog/store-overrides?storeOverrideId=a",
            new Requests.LookupStoreOverridesRequest("p", "", new List<string> { "a" }).ConstructUrl("http://h"));
        Assert.Equal("http://h/v1/projects/p/catalog/store-overrides",
            new Requests.LookupStoreOverridesRequest("p", null).ConstructUrl("http://h"));
    }

    /// <summary>
    /// Builds a canned reply: the third constructor argument is true for statuses of 400 and up,
    /// the fourth is false, and the body is UTF-8 text.
    /// </summary>
    static HttpClientResponse Reply(long status, string body) =>
        new HttpClientResponse(new Dictionary<string, string>(), status, status >= 400, false, Encoding.UTF8.GetBytes(body), null);

    /// <summary>
    /// Status code strings paired with the model type each reply body should be read as.
    /// </summary>
    static readonly Dictionary<string, Type> Map = new Dictionary<string, Type>
    {
        { "200", typeof(LinkOutSessionRegisterResponse) },
        { "400", typeof(InitiatePaymentProviderOrder400ResponseOneOf) },
        { "404", typeof(BasicErrorResponse) },
    };

    [Fact]
    public async Task ResponseHandlerParsesSuccessAndThrowsForErrorsUnexpectedCodesNetworkFailuresAndBadBodies()
    {
        var id = Guid.NewGuid();
        Assert.Equal(id, ResponseHandler.HandleAsyncResponse<LinkOutSessionRegisterResponse>(Reply(200, "{\"linkOutSessionId\":\"" + id + "\"}"), Map).LinkOutSessionId);

        // A mapped error code still throws, with the body parsed into the mapped type as
        // ActualError.
        var mapped = Assert.Throws<HttpException>(() => ResponseHandler.HandleAsyncResponse<LinkOutSessionRegisterResponse>(
            Reply(404, "{\"type\":\"problems/basic\",\"title\":\"Not Found\",\"status\":404}"), Map));
        Assert.Equal(404, Assert.IsType<BasicErrorResponse>(mapped.ActualError).Status);

        // A code absent from the map throws with no parsed error but keeps the raw response.
        var unexpected = Assert.Throws<HttpException>(() => ResponseHandler.HandleAsyncResponse<LinkOutSessionRegisterResponse>(Reply(418, "{}"), Map));
        Assert.Null(unexpected.ActualError);
        Assert.Equal(418, unexpected.Response.StatusCode);

        var closed = await new HttpClient().MakeRequestAsync("GET", "http://127.0.0.1:" + FreePort() + "/", null, new Dictionary<string, string>(), 5);
        Assert.True(closed.IsNetworkError);
        Assert.Throws<HttpException>(() => ResponseHandler.HandleAsyncResponse<LinkOutSessionRegisterResponse>(closed, Map));

        // A body that cannot be parsed into the mapped type, on success or error, raises a
        // deserialization exception instead of an HttpException.
        Assert.Throws<ResponseDeserializationException>(() => ResponseHandler.HandleAsyncResponse<LinkOutSessionRegisterResponse>(Reply(200, "<html>"), Map));
        Assert.Throws<ResponseDeserializationException>(() => ResponseHandler.HandleAsyncResponse<LinkOutSessionRegisterResponse>(Reply(400, "{\"title\":\"t\"}"), Map));
    }

    [Fact]
    public void The400ReplyIsRoutedByItsTypeField()
    {
        // The "type" field alone picks the subtype. Without it FromJson throws
        // MissingFieldException, and an unknown value throws ArgumentException.
        var basic = InitiatePaymentProviderOrder400ResponseOneOf.FromJson("{\"type\":\"problems/basic\",\"title\":\"t\",\"status\":400}");
        Assert.Equal(typeof(BasicErrorResponse), basic.Type);
        var validation = InitiatePaymentProviderOrder400ResponseOneOf.FromJson("{\"type\":\"problems/validation\",\"title\":\"t\",\"status\":400,\"errors\":[\"currency is required\"]}");
        Assert.Equal(new[] { "currency is required" }, Assert.IsType<ValidationErrorResponse>(validation.Value).Errors);

        Assert.Throws<MissingFieldException>(() => InitiatePaymentProviderOrder400ResponseOneOf.FromJson("{\"title\":\"t\"}"));
        Assert.Throws<ArgumentException>(() => InitiatePaymentProviderOrder400ResponseOneOf.FromJson("{\"type\":\"problems/other\"}"));
    }

    [Fact]
    public void OrderBodyUsesWireNamesEnumWireValuesAndLeavesOutDefaults()
    {
        var order = new OrderRequest(new Player("p1"), "USD", skus: new List<string> { "gems" },
            externalTransactionTokens: new List<OrderRequestExternalTransactionTokensInner>
            {
                new OrderRequestExternalTransactionTokensInner(OrderRequestExternalTransactionTokensInner.StoreOptions.Apple, "r", OrderRequestExternalTransactionTokensInner.TypeOptions.LinkOut),
                new OrderRequestExternalTransactionTokensInner(OrderRequestExternalTransactionTokensInner.StoreOptions.Google, "g"),
            });

        // Field order follows the model, not the constructor: skus comes before currency. uiMode
        // appears as "hosted" although never set. Enums are written as lower-camel wire strings,
        // and the second token's unset type is left out.
        var body = Encoding.UTF8.GetString(new Requests.InitiatePaymentProviderOrderRequest("p", "e", order).ConstructBody());

        Assert.Equal("{\"player\":{\"id\":\"p1\"},\"skus\":[\"gems\"],\"currency\":\"USD\",\"uiMode\":\"hosted\",\"externalTransactionTokens\":"
            + "[{\"store\":\"apple\",\"token\":\"r\",\"type\":\"linkOut\"},{\"store\":\"google\",\"token\":\"g\"}]}", body);
    }

    [Fact]
    public void ModelsGiveTheirPathAndQueryForms()
    {
        var urls = new OrderRequestRedirectUrls("https://a", "https://b");
        // The path form joins name and value pairs with commas, while the query form maps each
        // name to its value.
        Assert.Equal("successUrl,https://a,cancelUrl,https://b", urls.SerializeAsPathParam());
        Assert.Equal(new Dictionary<string, string> { ["successUrl"] = "https://a", ["cancelUrl"] = "https://b" }, urls.GetAsQueryParam());

        var query = new OrderRequest(new Player("p1"), "USD").GetAsQueryParam();
        // Player and skus are absent from the query form, but linkOutSessionId appears as the
        // empty Guid's string.
        Assert.Equal(new Dictionary<string, string> { ["currency"] = "USD", ["uiMode"] = "hosted", ["linkOutSessionId"] = Guid.Empty.ToString() }, query);
    }
}
