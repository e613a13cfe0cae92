// Stand-in for the payment provider web service: the real service can't be had here. It keeps
// orders and link-out sessions in memory and reads its providers and catalog from data.json.
// It is a billing stand-in: every order stays unpaid ("pending"); only a test's own call of
// MarkPaid makes one "paid". The sign-in service is not rebuilt: a bearer token's text is taken
// as the player's id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace PaymentProviderServer
{
    public class PaymentProviderStandIn : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly JsonNode _data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
        readonly Dictionary<string, JsonObject> _orders = new Dictionary<string, JsonObject>();
        readonly HashSet<string> _linkOutSessions = new HashSet<string>();
        readonly object _lock = new object();

        public PaymentProviderStandIn(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(BaseUrl + "/");
        }

        public string BaseUrl { get; }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    Reply reply;
                    lock (_lock)
                    {
                        reply = Handle(context.Request);
                    }
                    var bytes = Encoding.UTF8.GetBytes(reply.Body.ToJsonString());
                    context.Response.StatusCode = reply.Status;
                    context.Response.ContentType = reply.Status == 200 ? "application/json" : "application/problem+json";
                    context.Response.OutputStream.Write(bytes);
                    context.Response.Close();
                }
            });
        }

        /// <summary>
        /// Marks an order as paid, as the payment provider would once the player pays. Only tests call it.
        /// </summary>
        public void MarkPaid(string orderId)
        {
            lock (_lock)
            {
                _orders[orderId]["status"] = "paid";
                _orders[orderId]["updatedAt"] = Now();
            }
        }

        public void Dispose() => _listener.Close();

        record Reply(int Status, JsonNode Body);

        Reply Handle(HttpListenerRequest request)
        {
            var auth = request.Headers["authorization"] ?? "";
            if (!auth.StartsWith("Bearer ") || auth.Length == "Bearer ".Length)
                return Problem(401, "Unauthorized", "a bearer token is required");
            var playerId = auth.Substring("Bearer ".Length);
            var path = request.Url.AbsolutePath.Trim('/').Split('/');
            if (path.Length < 3 || path[0] != "v1" || path[1] != "projects" || !Guid.TryParse(path[2], out _))
                return NotFound();
            var method = request.HttpMethod;
            var body = request.HasEntityBody ? JsonNode.Parse(new StreamReader(request.InputStream).ReadToEnd()) : null;

            if (path.Length == 5 && path[3] == "catalog" && path[4] == "store-overrides" && method == "GET")
                return LookupStoreOverrides(request.QueryString.GetValues("storeOverrideId"), request.QueryString["store"]);
            if (path.Length < 6 || path[3] != "environments" || !Guid.TryParse(path[4], out _))
                return NotFound();
            var route = string.Join("/", path.Skip(5));
            switch (method + " " + route)
            {
                case "GET payment-providers":
                    return new Reply(200, new JsonObject { ["paymentProviders"] = _data["providers"].DeepClone() });
                case "POST orders":
                    return CreateOrder(path[2], path[4], body);
                case "GET orders/entitled":
                    return new Reply(200, new JsonArray(_orders.Values
                        .Where(o => InScope(o, path) && (string)o["playerId"] == playerId && ((string)o["status"] == "paid" || (string)o["status"] == "fulfilled"))
                        .Select(o => o.DeepClone()).ToArray()));
                case "POST link-out-session":
                    if (string.IsNullOrEmpty((string)body?["identity"]?["playerId"]))
                        return Invalid("identity.playerId is required");
                    var sessionId = Guid.NewGuid().ToString();
                    _linkOutSessions.Add(sessionId);
                    return new Reply(200, new JsonObject { ["linkOutSessionId"] = sessionId });
            }
            if (path.Length != 7 || path[5] != "orders" || !_orders.TryGetValue(path[6], out var order) || !InScope(order, path))
                return NotFound();
            if (method == "GET")
                return new Reply(200, order.DeepClone());
            if (method != "PATCH")
                return NotFound();
            if ((string)body?["status"] != "fulfilled" || (string)order["status"] != "paid")
                return Problem(409, "Conflict", "only a paid order can be fulfilled");
            order["status"] = "fulfilled";
            order["fulfilledAt"] = Now();
            order["updatedAt"] = Now();
            return new Reply(200, order.DeepClone());
        }

        Reply CreateOrder(string projectId, string environmentId, JsonNode body)
        {
            var errors = new List<string>();
            var playerId = (string)body?["player"]?["id"];
            if (string.IsNullOrEmpty(playerId))
                errors.Add("player.id is required");
            if (string.IsNullOrEmpty((string)body?["currency"]))
                errors.Add("currency is required");
            var skus = (body?["skus"] as JsonArray ?? new JsonArray()).Select(s => (string)s).ToList();
            var listingIds = (body?["catalogListingIds"] as JsonArray ?? new JsonArray()).Select(s => (string)s).ToList();
            if (skus.Count == 0 && listingIds.Count == 0)
                errors.Add("either skus or catalogListingIds must be provided");
            if (errors.Count > 0)
                return Invalid(errors.ToArray());
            var providers = _data["providers"].AsArray().Select(p => (string)p).ToList();
            var provider = (string)body["paymentProvider"] ?? providers[0];
            if (!providers.Contains(provider))
                return Problem(422, "Unprocessable Entity", "unknown payment provider " + provider);
            var linkOutSessionId = (string)body["linkOutSessionId"];
            if (linkOutSessionId != null && !_linkOutSessions.Contains(linkOutSessionId))
                return Problem(422, "Unprocessable Entity", "unknown link-out session " + linkOutSessionId);

            var id = Guid.NewGuid().ToString();
            var uiMode = (string)body["uiMode"] ?? "hosted";
            var order = new JsonObject
            {
                ["id"] = id,
                ["projectId"] = projectId,
                ["environmentId"] = environmentId,
                ["playerId"] = playerId,
                ["paymentProvider"] = provider,
                ["url"] = BaseUrl + "/checkout/" + id,
                ["uiMode"] = uiMode,
                ["lineItems"] = new JsonArray(skus.Select(s => (JsonNode)new JsonObject { ["sku"] = s })
                    .Concat(listingIds.Select(l => new JsonObject { ["catalogListingId"] = l })).ToArray()),
                ["customReferenceId"] = body["customReferenceId"]?.DeepClone(),
                ["metadata"] = body["metadata"]?.DeepClone(),
                ["status"] = "pending",
                ["createdAt"] = Now(),
                ["updatedAt"] = Now(),
            };
            if (uiMode == "embedded")
                order["embeddedInfo"] = new JsonObject { ["clientSecret"] = Guid.NewGuid().ToString("N") };
            _orders[id] = order;
            return new Reply(200, order.DeepClone());
        }

        Reply LookupStoreOverrides(string[] storeOverrideIds, string store)
        {
            if (storeOverrideIds == null)
                return Invalid("storeOverrideId is required");
            var result = new JsonObject();
            foreach (var overrideId in storeOverrideIds)
            {
                var matches = new JsonObject();
                foreach (var entry in _data["catalog"].AsArray())
                {
                    if ((string)entry["storeOverrideId"] == overrideId && (store == null || (string)entry["store"] == store))
                        matches[(string)entry["store"]] = new JsonObject { ["catalogListingId"] = (string)entry["catalogListingId"], ["unitySku"] = (string)entry["unitySku"] };
                }
                result[overrideId] = matches;
            }
            return new Reply(200, result);
        }

        static bool InScope(JsonNode order, string[] path) => (string)order["projectId"] == path[2] && (string)order["environmentId"] == path[4];

        static string Now() => DateTime.UtcNow.ToString("o");

        static Reply NotFound() => Problem(404, "Not Found", "no such resource");

        static Reply Problem(int status, string title, string detail) =>
            new Reply(status, new JsonObject { ["type"] = "problems/basic", ["title"] = title, ["status"] = status, ["detail"] = detail });

        static Reply Invalid(params string[] errors) =>
            new Reply(400, new JsonObject { ["type"] = "problems/validation", ["title"] = "Bad Request", ["status"] = 400, ["detail"] = "the request is not valid", ["errors"] = new JsonArray(errors.Select(e => (JsonNode)e).ToArray()) });
    }
}
