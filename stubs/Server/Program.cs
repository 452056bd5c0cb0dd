// Stand-in for the app's backend server: a small ASP.NET Core app that answers the requests the
// client sends (XML posts to {base}/{type}, a few JSON endpoints), computed from the requests and
// an in-memory store seeded from data.json. Listens on loopback only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace SyveTor.Stubs.Server
{
    /// <summary>A running server; Dispose stops it.</summary>
    public sealed class BackendServer : IDisposable
    {
        public WebApplication App { get; }
        public Store Store { get; }
        /// <summary>The address actually bound (resolves port 0), e.g. http://127.0.0.1:5080.</summary>
        public string Url => App.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();

        private BackendServer(WebApplication app) { App = app; Store = app.Services.GetRequiredService<Store>(); }

        public static Task Main(string[] args) => Build(args).RunAsync();

        /// <summary>Starts on url (a loopback URL; port 0 picks a free one); dataPath defaults to data.json beside the assembly.</summary>
        public static BackendServer Start(string url, string dataPath = null)
        {
            var app = Build(new[] { "--urls", url }, dataPath);
            app.StartAsync().GetAwaiter().GetResult();
            return new BackendServer(app);
        }

        public void Dispose()
        {
            App.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)App).Dispose();
        }

        public static WebApplication Build(string[] args, string dataPath = null)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            var urls = builder.Configuration["urls"] ?? throw new ArgumentException("usage: --urls http://127.0.0.1:PORT");
            foreach (var u in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var host = new Uri(u.Trim()).Host;
                if (host != "localhost" && !(IPAddress.TryParse(host.Trim('[', ']'), out var ip) && IPAddress.IsLoopback(ip)))
                    throw new ArgumentException("stubs/Server listens on loopback only, not " + u);
            }
            builder.WebHost.UseUrls(urls);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var path = dataPath ?? builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
            builder.Services.AddSingleton(new Store(JsonNode.Parse(File.ReadAllText(path))));
            var app = builder.Build();
            var store = app.Services.GetRequiredService<Store>();

            app.MapPost("/legal/documents/info", (HttpRequest r) => Json(r, store.LegalInfo));
            app.MapPost("/legal/documents/confirm", (HttpRequest r) => Json(r, store.LegalConfirm));
            app.MapPost("/legal/documents/publish/{key}", (string key) => store.PublishLegal(key) is long v ? Results.Text(v.ToString()) : Results.NotFound());
            app.MapGet("/v1/tiers", (HttpRequest r) => { var (st, reply) = store.Tiers(r.Headers["Client-Login"].ToString()); return reply == null ? Results.StatusCode(st) : Results.Text(reply.ToJsonString(), "application/json"); });
            app.MapGet("/generate_204", () => Results.StatusCode(StatusCodes.Status204NoContent));
            app.MapMethods("/landings/{name}", new[] { "GET", "HEAD" }, (HttpResponse r, string name) => store.Landing(name, r));
            app.MapGet("/images/{**path}", () => Results.Bytes(Pixel, "image/png"));
            Store.MapOrderingAndLogs(app, store);
            app.MapMethods("/pages/{name}", new[] { "GET", "POST" }, async (HttpRequest r, string name) =>
            {
                var values = r.Query.Select(q => (q.Key, q.Value.ToString())).ToList();
                if (r.HasFormContentType) values.AddRange((await r.ReadFormAsync()).Select(f => (f.Key, f.Value.ToString())));
                var page = store.Page(name, values);
                return page == null ? Results.NotFound() : Results.Content(page, "text/html");
            });
            app.MapPost("/{type}", async (HttpContext c, string type) =>
            {
                XElement req;
                try { req = XElement.Parse(await new StreamReader(c.Request.Body).ReadToEndAsync()); }
                catch (Exception) { return Results.BadRequest(); }
                var baseUrl = $"{c.Request.Scheme}://{c.Request.Host}";
                var (status, reply) = store.Handle(type, req, c.Request.Headers["LP-Client-Id"].ToString(), baseUrl);
                return reply == null ? Results.StatusCode(status) : Results.Text(reply.ToString(SaveOptions.DisableFormatting), "application/xml", null, status);
            });
            return app;
        }

        static async Task<IResult> Json(HttpRequest r, Func<JsonObject, (int, JsonNode)> handler)
        {
            JsonObject body;
            try { body = JsonNode.Parse(await new StreamReader(r.Body).ReadToEndAsync()) as JsonObject; }
            catch (Exception) { body = null; }
            if (body == null) return Results.BadRequest();
            var (status, reply) = handler(body);
            return reply == null ? Results.StatusCode(status) : Results.Text(reply.ToJsonString(), "application/json", null, status);
        }

        static readonly byte[] Pixel = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
    }

    /// <summary>What the server knows about one registered device.</summary>
    public sealed class Client
    {
        public int PublicId, CityId, LanguageId, Points, Earned;
        public string ClientId, InviteCode, ReferredBy;
        public long FirstInstall, InviteExpires, GeofencesVersion;
        public readonly HashSet<int> Hidden = new HashSet<int>();
        public readonly List<(long Id, long Ts)> Codes = new List<(long, long)>();
        public readonly List<XElement> Messages = new List<XElement>();
        public readonly List<string> PushReports = new List<string>();
        public readonly HashSet<string> UsedPromoCodes = new HashSet<string>();
        public readonly Dictionary<string, long> Accepted = new Dictionary<string, long>();
        public XElement PersonalInfo;
        public readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
    }

    /// <summary>The in-memory store: the data file plus the clients registered since start.</summary>
    public sealed partial class Store
    {
        public readonly JsonNode Data;
        public readonly Dictionary<string, Client> Clients = new Dictionary<string, Client>();
        readonly object _lock = new object();
        readonly Random _random = new Random();
        int _nextPublicId = 1000;
        long _nextCode = 1;

        public Store(JsonNode data) { Data = data; }

        JsonNode P => Data["partner"];
        static long Now => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        static int I(JsonNode n, int d = 0) => n == null ? d : (int)n;
        static string S(JsonNode n) => n == null ? null : (string)n;
        static IEnumerable<JsonNode> A(JsonNode n) => n is JsonArray a ? a : Enumerable.Empty<JsonNode>();
        static XElement CData(string name, string text) => new XElement(name, new XCData(text ?? ""));
        /// <summary>A tag value read by GetAttributeValueTag: set on the parent and as a child with value attribute and text.</summary>
        static void Tag(XElement parent, string name, object value)
        {
            parent.SetAttributeValue(name, value);
            parent.Add(new XElement(name, new XAttribute("value", value), value));
        }
        static XElement Phone(string name, JsonNode p) => new XElement(name, CData("phone-to-call", S(p?["call"])), CData("phone-to-show", S(p?["show"])));
        static int Int(XElement e, string attr) => int.TryParse((string)e?.Attribute(attr), out var v) ? v : 0;
        static long Long(XElement e, string attr) => long.TryParse((string)e?.Attribute(attr), out var v) ? v : 0;
        XElement Reply(string type, params object[] content) => new XElement("response", new XAttribute("type", type), new XAttribute("current-server-timestamp", Now), content);
        long TextsVersion(Client c) => I(Data["textsVersion"]) * 1000L + c.LanguageId;
        int DefaultLanguage => I(A(Data["languages"]).FirstOrDefault(l => l["default"] != null && (bool)l["default"])?["id"], I(A(Data["languages"]).FirstOrDefault()?["id"]));
        XElement Features => new XElement("features", A(P["features"]).Select(f => new XElement("feature", new XAttribute("name", S(f)))));

        public (int, XElement) Handle(string type, XElement req, string publicIdHeader, string baseUrl)
        {
            lock (_lock)
            {
                if (type == "register") return (200, Register(req));
                var id = (string)req.Attribute("client-id");
                var client = !string.IsNullOrEmpty(id) ? Clients.GetValueOrDefault(id)
                    : Clients.Values.FirstOrDefault(c => c.PublicId.ToString() == ((string)req.Attribute("public-id") ?? publicIdHeader));
                if (client == null) return (403, null);
                switch (type)
                {
                    case "sync": return (200, Sync(client, req, baseUrl));
                    case "get-partner-info": return (200, PartnerInfo(req));
                    case "get-i18n": return (200, Texts(client));
                    case "get-languages": return (200, Languages());
                    case "change-language": return ChangeLanguage(client, req);
                    case "get-cities": return (200, Cities());
                    case "change-city": return ChangeCity(client, req);
                    case "check-promo-code": return (200, CheckPromoCode(client, req));
                    case "check-gift-certificate": return (200, CheckGiftCertificate(client, req));
                    case "send-user-data":
                        client.PersonalInfo = req.Element("user-entered-personal-info");
                        return (200, Reply(type, new XAttribute("accepted", client.PersonalInfo != null ? "true" : "false")));
                    case "push-received":
                        client.PushReports.Add((string)req.Attribute("push-id") ?? (string)req.Element("message"));
                        Console.WriteLine($"push-received: client {client.PublicId}: {client.PushReports.Last()}");
                        return (200, Reply(type));
                    case "get-personal-url-token": return (200, PersonalUrlToken(client, req, baseUrl));
                    case "get-form": return GetForm(req);
                    case "submit-form": return (200, SubmitForm(client, req));
                    case "generate-invite-friend-promo-code": return (200, Reply(type, InviteCode(client, true)));
                    case "sync-geofences": client.GeofencesVersion = I(Data["geofencesVersion"]); return (200, Geofences());
                    case "geofence-triggered":
                        if (!A(Data["geofences"]).Any(g => I(g["id"]).ToString() == (string)req.Attribute("geofence-id"))) return (400, null);
                        Console.WriteLine($"geofence-triggered: client {client.PublicId}: zone {(string)req.Attribute("geofence-id")}");
                        return (200, Reply(type, new XElement("disable-geofencing", new XAttribute("until-timestamp", Now + I(Data["geofenceCooldownMinutes"], 60) * 60000L))));
                    case "get-digital-code-for-qrcode":
                        var qr = (string)req.Attribute("qrcode") ?? "";
                        var code = qr.Aggregate(17, (h, ch) => unchecked(h * 31 + ch)) & 0x7fffffff;
                        return (200, Reply(type, new XElement("digital-code", (code % 1000000).ToString("D6"))));
                    default: return (404, null);
                }
            }
        }

        XElement Register(XElement req)
        {
            var partnerId = Int(req.Element("partner"), "id");
            var build = Int(req.Element("application"), "build");
            string reason = partnerId != I(P["id"]) ? $"Unknown partner {partnerId}."
                : build < I(P["minBuild"]) ? "This version of the app is too old; please update it." : null;
            if (reason != null)
                return Reply("register", new XAttribute("accepted", "false"), CData("reject-reason", reason));
            // A device sending a client id it was given before (anywhere in hardware) gets its account back.
            var hw = req.Element("hardware");
            var values = hw == null ? new List<string>() : hw.DescendantsAndSelf().SelectMany(e => e.Attributes().Select(a => a.Value).Append(e.HasElements ? "" : e.Value)).ToList();
            var old = values.Where(v => v.Length > 0 && Clients.ContainsKey(v)).Select(v => Clients[v]).FirstOrDefault();
            var client = old ?? new Client { PublicId = ++_nextPublicId, FirstInstall = Now, LanguageId = DefaultLanguage, Points = I(P["welcomePoints"]) };
            if (old == null)
            {
                client.ClientId = Guid.NewGuid().ToString("N");
                Clients[client.ClientId] = client;
                if (S(P["welcomeMessage"]) != null) client.Messages.Add(new XElement("message", new XAttribute("type", "text-plain"), S(P["welcomeMessage"])));
            }
            var reply = Reply("register", new XAttribute("accepted", "true"), new XAttribute("public-id", client.PublicId), new XAttribute("client-id", client.ClientId),
                new XAttribute("first-install", old == null ? "true" : "false"), new XAttribute("first-install-timestamp", client.FirstInstall));
            // The seed's action for a new install (e.g. a coupon to open), HTML-encoded as the client reads it.
            if (old == null && P["initialAction"] != null) reply.Add(new XElement("initial-action", WebUtility.HtmlEncode(P["initialAction"].ToJsonString())));
            if (A(Data["cities"]).Count() > 1)
                reply.Add(new XElement("multi-city", client.CityId > 0 ? new XAttribute("selected-city-id", client.CityId) : null));
            if (A(Data["languages"]).Count() > 1)
                reply.Add(new XElement("multi-language", new XAttribute("selected-language-id", client.LanguageId)));
            return reply;
        }

        XElement PartnerInfo(XElement req)
        {
            var reply = Reply("get-partner-info");
            Tag(reply, "version", I(P["version"]));
            var onlyOutlets = req.Element("filter-sections")?.Elements("section").Any(s => s.Value == "OUTLETS") == true;
            if (!onlyOutlets)
            {
                reply.Add(CData("app-name", S(P["name"])), CData("text-about-app", S(P["textAboutApp"])), CData("text-about-partner", S(P["textAboutPartner"])),
                    CData("text-enter-personal-info", S(P["textEnterPersonalInfo"])), CData("text-leave-feedback-after-bc-validation", S(P["textLeaveFeedback"])),
                    new XElement("authorization", A(P["authorization"]).Select(t => new XElement("button", new XAttribute("type", S(t))))),
                    new XElement("partner", new XAttribute("id", I(P["id"])), new XAttribute("applications-market-link", S(P["marketLink"]) ?? "")),
                    new XElement("country-info", new XAttribute("tech-support-phone-to-call", S(P["supportPhone"]?["call"]) ?? ""),
                        new XAttribute("tech-support-phone-to-show", S(P["supportPhone"]?["show"]) ?? ""), new XAttribute("phone-prefix", S(P["phonePrefix"]) ?? ""),
                        new XAttribute("currency-format", S(P["currencyFormat"]) ?? ""), new XAttribute("currency-iso-name", S(P["currencyIso"]) ?? ""),
                        new XAttribute("multiplier", I(P["multiplier"], 1))),
                    new XElement("partner-contacts", A(P["contacts"]).Select(c => new XElement("partner-contact", new XAttribute("type", S(c["type"])),
                        CData("text-to-show", S(c["text"])), CData("url", S(c["url"]))))),
                    Phone("partner-phone", P["phone"]), Features,
                    new XElement("partner-site", CData("text-to-show", S(P["site"]?["text"])), CData("url", S(P["site"]?["url"]))),
                    new XElement("qr", new XAttribute("prefix", S(P["qrPrefix"]) ?? "")),
                    new XElement("personal-info", A(P["personalInfo"]).Select(f => new XElement("field", new XAttribute("id", I(f["id"])), new XAttribute("priority", I(f["priority"])),
                        new XAttribute("required", f["required"] != null && (bool)f["required"] ? "true" : "false"), new XAttribute("type", S(f["type"])), new XAttribute("subtype", S(f["subtype"]) ?? ""),
                        new XAttribute("meta", S(f["meta"]) ?? ""), CData("title", S(f["title"])),
                        new XElement("answers", A(f["answers"]).Select((a, i) => new XElement("answer", new XAttribute("id", i + 1), new XAttribute("priority", i + 1), S(a))))))));
                if (S(P["imageUrl"]) != null) Tag(reply, "partner-image-url", S(P["imageUrl"]));
                if (A(Data["cities"]).Count() > 1 || A(Data["districts"]).Count() > 1) reply.Add(new XElement("multi-city"));
                if (A(Data["languages"]).Count() > 1) reply.Add(new XElement("multi-language"));
                if (A(Data["tiers"]).Any()) reply.Add(new XElement("tiered-loyalty", new XAttribute("enabled", "true")));
                reply.Add(new XElement("hints", A(P["hints"]).Select(h => new XElement("hint", new XAttribute("type", S(h["type"])), CData("header", S(h["header"])), CData("text", S(h["text"]))))));
            }
            reply.Add(new XElement("outlets", A(Data["outlets"]).Select(o => new XElement("outlet",
                new XAttribute("latitude", (double)o["lat"]), new XAttribute("longitude", (double)o["lon"]), new XAttribute("isHiddenOnMap", "false"),
                new XElement("id", I(o["id"])), CData("name", S(o["name"])), CData("address", S(o["address"])),
                new XElement("time-zone-info", new XAttribute("offset", S(P["timeZone"]) ?? "UTC+00:00")), CData("opening-hours", S(o["hours"])),
                new XElement("phones", A(o["phones"]).Select(p => Phone("phone", p)))))));
            return reply;
        }

        XElement Texts(Client c)
        {
            var reply = Reply("get-i18n");
            Tag(reply, "version", TextsVersion(c));
            var texts = Data["texts"]?[c.LanguageId.ToString()] as JsonObject ?? Data["texts"]?[DefaultLanguage.ToString()] as JsonObject;
            reply.Add(new XElement("texts", (texts ?? new JsonObject()).Select(kv => new XElement("text", new XAttribute("id", kv.Key), new XCData(S(kv.Value) ?? "")))));
            return reply;
        }

        XElement Languages() => Reply("get-languages",
            new XElement("languages", A(Data["languages"]).Select(l => new XElement("language", new XAttribute("id", I(l["id"])), S(l["name"])))),
            CData("text-to-ask-language", S(Data["textToAskLanguage"])), new XElement("default-language-id", DefaultLanguage));

        (int, XElement) ChangeLanguage(Client c, XElement req)
        {
            var id = Int(req, "chosen-language-id");
            if (!A(Data["languages"]).Any(l => I(l["id"]) == id)) return (400, null);
            c.LanguageId = id;
            return (200, Reply("change-language"));
        }

        XElement Cities()
        {
            var reply = Reply("get-cities", CData("text-to-ask-city", S(Data["textToAskCity"])));
            if (A(Data["cities"]).Any())
                reply.Add(new XElement("cities", A(Data["cities"]).Select(c => new XElement("city", new XAttribute("id", I(c["id"])), S(c["name"])))));
            if (A(Data["districts"]).Any())
                reply.Add(new XElement("districts", A(Data["districts"]).Select(d => new XElement("district", new XAttribute("id", I(d["id"])),
                    new XAttribute("priority", I(d["priority"])), S(d["name"]),
                    new XElement("polygons", new XElement("polygon", A(d["polygon"]).Select((p, i) => new XElement("point",
                        new XAttribute("lat", (double)p[0]), new XAttribute("lon", (double)p[1]), new XAttribute("ordinal", i)))))))));
            return reply;
        }

        (int, XElement) ChangeCity(Client c, XElement req)
        {
            var id = Int(req, "chosen-city-id") + Int(req, "chosen-district-id");
            if (!A(Data["cities"]).Concat(A(Data["districts"])).Any(x => I(x["id"]) == id)) return (400, null);
            // The client expects new credentials on a city change; the account (public id) stays.
            Clients.Remove(c.ClientId);
            c.ClientId = Guid.NewGuid().ToString("N");
            c.CityId = id;
            Clients[c.ClientId] = c;
            return (200, Reply("change-city", new XAttribute("public-client-id", c.PublicId), new XAttribute("client-id", c.ClientId)));
        }

        XElement CheckPromoCode(Client c, XElement req)
        {
            var code = ((string)req.Attribute("user-entered-promo-code") ?? "").Trim();
            string result = "rejected", text;
            if ((string)req.Attribute("promo-code-type") == "REFERRAL")
            {
                var friend = Clients.Values.FirstOrDefault(o => o != c && string.Equals(o.InviteCode, code, StringComparison.OrdinalIgnoreCase) && o.InviteExpires > Now);
                if (friend == null) text = "This invite code is not valid.";
                else if (c.ReferredBy != null) text = "You have already used an invite code.";
                else
                {
                    var pts = I(P["inviteFriend"]?["points"]);
                    c.ReferredBy = code; c.Points += pts; c.Earned += pts; friend.Points += pts; friend.Earned += pts; result = "accepted";
                    friend.Messages.Add(PointsMessage(pts, "A friend joined with your invite code."));
                    text = $"{pts} points added.";
                }
            }
            else
            {
                var promo = A(Data["promoCodes"]).FirstOrDefault(p => string.Equals(S(p["code"]), code, StringComparison.OrdinalIgnoreCase));
                if (promo == null) text = "Unknown promo code.";
                else if (!c.UsedPromoCodes.Add(S(promo["code"]))) text = "You have already used this promo code.";
                else { c.Points += I(promo["points"]); c.Earned += I(promo["points"]); result = "accepted"; text = S(promo["text"]); }
            }
            var reply = Reply("check-promo-code", CData("result-text", text));
            Tag(reply, "result", result);
            return reply;
        }

        XElement InviteCode(Client c, bool renew)
        {
            if (renew && (c.InviteCode == null || c.InviteExpires <= Now))
            {
                c.InviteCode = $"{S(P["qrPrefix"])}{c.PublicId}{_random.Next(100, 1000)}";
                c.InviteExpires = Now + I(P["inviteFriend"]?["validDays"], 30) * 86400000L;
            }
            return c.InviteCode == null ? null : new XElement("invite-friend-promo-code", new XAttribute("code", c.InviteCode), new XAttribute("expiration-timestamp", c.InviteExpires));
        }

        XElement Geofences()
        {
            var reply = Reply("sync-geofences", new XElement("geofences", A(Data["geofences"]).Select(g => new XElement("geofence",
                new XAttribute("id", I(g["id"])), new XAttribute("radius", I(g["radius"])), new XAttribute("lat", (double)g["lat"]), new XAttribute("lon", (double)g["lon"])))));
            Tag(reply, "version", I(Data["geofencesVersion"]));
            return reply;
        }

        static XElement PointsMessage(int points, string text) =>
            new XElement("message", new XAttribute("type", "text-with-points"), new XAttribute("points", points), new XAttribute("points-string", $"+{points}"), text);

        bool Visible(Client c, JsonNode card) => c.CityId == 0 || card["cities"] == null || A(card["cities"]).Any(x => I(x) == c.CityId);

        XElement Sync(Client c, XElement req, string baseUrl)
        {
            var reply = Reply("sync", new XElement("time-zone-info", new XAttribute("offset", S(P["timeZone"]) ?? "UTC+00:00")), Features,
                new XElement("image-servers", new XElement("image-server", new XAttribute("url", baseUrl + "/images/"), new XAttribute("priority", 1))));
            if (req.Element("partner-info") != null && Long(req.Element("partner-info"), "version") != I(P["version"])) reply.Add(new XElement("update-partner-info"));
            if (req.Element("texts") != null && Long(req.Element("texts"), "version") != TextsVersion(c)) reply.Add(new XElement("update-texts-i18n"));
            // A request without a version asks for the zones when this client has not had them yet.
            var geofencesVersion = req.Element("geofences") != null ? Long(req.Element("geofences"), "version") : c.GeofencesVersion;
            if (geofencesVersion != I(Data["geofencesVersion"])) reply.Add(new XElement("update-geofences"));

            if (req.Element("user-entered-personal-info") != null) c.PersonalInfo = req.Element("user-entered-personal-info");
            // Loyalty: answer each use the client reports, then send the resulting state.
            var uses = new XElement("uses");
            var bonus = Data["bonusCard"];
            foreach (var use in req.Element("uses")?.Elements("use") ?? Enumerable.Empty<XElement>())
            {
                var kind = (string)use.Attribute("type");
                var cardId = Int(use, "card-id");
                string error = null;
                var present = A(Data["cards"]).FirstOrDefault(k => I(k["id"]) == cardId && S(k["type"]) == "present");
                if (kind == "present" && present != null)
                {
                    var price = I(present["price"]);
                    if (c.Hidden.Contains(cardId)) error = "This present has already been used.";
                    else if (c.Points < price) error = "Not enough points.";
                    else { c.Points -= price; c.Hidden.Add(cardId); }
                }
                else if (kind == "bonuscard" && bonus != null && cardId == I(bonus["id"]))
                {
                    var amount = Int(use, "amount") / Math.Max(1, I(bonus["multiplier"], 1));
                    var couponId = Long(use, "client-coupon-id");
                    if (amount < I(bonus["min"]) || amount > I(bonus["max"], int.MaxValue)) error = "The purchase amount is out of range.";
                    else if (couponId != 0 && c.Codes.RemoveAll(x => x.Id == couponId) == 0) error = "This code has already been used.";
                    else
                    {
                        var pts = amount * I(bonus["percent"]) / 100;
                        c.Points += pts; c.Earned += pts;
                        c.Messages.Add(PointsMessage(pts, $"You got {pts} points for your purchase."));
                    }
                }
                else error = "This card is not offered.";
                uses.Add(new XElement("use", new XAttribute("type", kind ?? ""), new XAttribute("card-id", cardId), new XAttribute("accepted", error == null ? "true" : "false"),
                    new XAttribute("client-timestamp", Long(use, "timestamp")), error == null ? null : CData("error-cause", error)));
            }
            ProceedWithLikes(c, req, reply);
            reply.Add(uses, new XElement("points", new XAttribute("amount", c.Points)));
            TierState(c, reply);
            var start = A(Data["cards"]).FirstOrDefault(k => S(k["type"]) == "present");
            if (start != null)
            {
                var canUse = !c.Hidden.Contains(I(start["id"])) && c.Points >= I(start["price"]);
                reply.Add(new XElement("start-present", new XAttribute("start-present-id", I(start["id"])), new XAttribute("can-use-now", canUse ? "true" : "false"),
                    canUse ? null : c.Hidden.Contains(I(start["id"])) ? "You have already used this present." : $"Collect {I(start["price"])} points to get this present."));
            }
            else reply.Add(new XElement("start-present", new XAttribute("start-present-id", 0)));
            if (bonus != null)
            {
                while (c.Codes.Count < I(bonus["codes"], 3)) c.Codes.Add((c.PublicId * 100000L + _nextCode++, Now));
                var card = new XElement("bonuscard", new XAttribute("card-id", I(bonus["id"])), new XAttribute("version", I(bonus["version"])),
                    new XAttribute("section-id", I(bonus["section"])), new XAttribute("image-url-part", S(bonus["image"]) ?? ""),
                    CData("previewtext", S(bonus["text"])), CData("text-to-show-on-validation-screen", S(bonus["validationText"])),
                    new XElement("purchase", new XAttribute("min", I(bonus["min"])), new XAttribute("max", I(bonus["max"]))),
                    new XElement("validation-codes", c.Codes.Select(x => new XElement("validation", new XAttribute("client-coupon-id", x.Id),
                        new XAttribute("generation-timestamp", x.Ts), new XAttribute("server-id", 1)))));
                Tag(card, "priority", I(bonus["priority"]));
                Tag(card, "multiplier", I(bonus["multiplier"], 1));
                reply.Add(card);
            }

            // Content: what the client holds (ids and versions) against the store, as add/update/remove.
            var held = (req.Element("sections")?.Elements("section") ?? Enumerable.Empty<XElement>()).ToDictionary(s => Int(s, "id"), s => Long(s, "version"));
            var sections = new XElement("sections", new XElement("add"), new XElement("update"), new XElement("remove"));
            var customizations = new XElement("customizations");
            foreach (var s in A(Data["sections"]))
            {
                var id = I(s["id"]);
                var list = !held.ContainsKey(id) ? "add" : held[id] != I(s["version"]) ? "update" : null;
                held.Remove(id);
                if (list == null) continue;
                sections.Element(list).Add(new XElement("section", new XAttribute("id", id), new XAttribute("version", I(s["version"])), new XAttribute("priority", I(s["priority"])),
                    new XAttribute("type", s["parent"] == null ? "parent" : "child"), s["parent"] == null ? null : new XAttribute("parent-section-id", I(s["parent"])),
                    s["maxCards"] == null ? null : new XAttribute("main-screen-cards-max-count", I(s["maxCards"])), new XCData(S(s["name"]) ?? "")));
                customizations.Add(new XElement(s["parent"] == null ? "customization" : "child-customization", new XAttribute("section-ref", id),
                    new XAttribute("need-to-show-header", "true"), s["parent"] == null ? new XAttribute("section-style", S(s["style"]) ?? "default") : null,
                    s["bottom"] == null ? null : new XAttribute("is-linked-to-bottom", "true"),
                    s["parent"] == null ? new XElement("cards-customization", new XAttribute("style", S(s["cardsStyle"]) ?? "default")) : null));
            }
            sections.Element("remove").Add(held.Keys.Select(id => new XElement("section", new XAttribute("id", id))));
            reply.Add(sections, customizations);

            var coupons = new XElement("coupons");
            var heldCards = new Dictionary<int, (string List, long Version)>();
            foreach (var list in new[] { "hidden", "shown" })
            {
                coupons.Add(new XElement(list, new XElement("add"), new XElement("update"), new XElement("remove"), new XElement(list == "hidden" ? "from-hidden-to-shown" : "from-shown-to-hidden")));
                foreach (var k in req.Element("coupons")?.Element(list)?.Elements("coupon") ?? Enumerable.Empty<XElement>())
                    heldCards[Int(k, "card-id")] = (list, Long(k, "version"));
            }
            foreach (var k in A(Data["cards"]).Where(k => Visible(c, k)))
            {
                var id = I(k["id"]);
                var want = c.Hidden.Contains(id) ? "hidden" : "shown";
                var has = heldCards.TryGetValue(id, out var h);
                heldCards.Remove(id);
                if (has && h.Version == I(k["version"]))
                {
                    if (h.List != want) coupons.Element(h.List).Elements().Last().Add(new XElement("coupon", new XAttribute("card-id", id)));
                    continue;
                }
                coupons.Element(want).Element(has ? "update" : "add").Add(Coupon(c, k, baseUrl));
            }
            foreach (var kv in heldCards)
                coupons.Element(kv.Value.List).Element("remove").Add(new XElement("coupon", new XAttribute("card-id", kv.Key)));
            reply.Add(coupons);

            reply.Add(new XElement("messages", c.Messages));
            c.Messages.Clear();
            if (P["promoCode"] != null)
                reply.Add(new XElement("enter-promo-code", new XAttribute("enabled", (bool)P["promoCode"]["enabled"] ? "true" : "false"),
                    CData("text-to-ask-promo-code", S(P["promoCode"]["ask"])), CData("text-do-you-have-promo-code", S(P["promoCode"]["doYouHave"]))));
            reply.Add(InviteCode(c, false));
            ProceedWithFeedback(c, req, reply);
            return reply;
        }

        /// <summary>A web page of data.json's "pages": its title and text, the values it was sent, its links and its form.</summary>
        public string Page(string name, List<(string Key, string Value)> values)
        {
            var page = Data["pages"]?[name];
            if (page == null) return null;
            string E(string t) => System.Net.WebUtility.HtmlEncode(t ?? "");
            var body = new System.Text.StringBuilder($"<h1>{E(S(page["title"]))}</h1><p>{E(S(page["text"]))}</p>");
            foreach (var (key, value) in values) body.Append($"<p>{E(key)}: {E(value)}</p>");
            foreach (var link in A(page["links"])) body.Append($"<a href=\"/pages/{E(S(link))}\">{E(S(Data["pages"][S(link)]?["title"]))}</a>");
            if (page["form"] != null)
                body.Append($"<form method=\"post\" action=\"/pages/{E(name)}\">")
                    .Append(string.Concat(A(page["form"]).Select(f => $"<input type=\"text\" name=\"{E(S(f))}\">")))
                    .Append($"<input type=\"submit\" value=\"{E(S(page["submit"]) ?? "Send")}\"></form>");
            return $"<html><head><title>{E(S(page["title"]))}</title></head><body>{body}</body></html>";
        }

        /// <summary>A token per client and type; the client's account page has an address with it.</summary>
        XElement PersonalUrlToken(Client c, XElement req, string baseUrl)
        {
            var tokenType = (string)req.Attribute("token-type") ?? "";
            if (!c.Tokens.TryGetValue(tokenType, out var token)) c.Tokens[tokenType] = token = Guid.NewGuid().ToString("N");
            return Reply("get-personal-url-token", CData("token", token), tokenType == "client-account" ? CData("url", baseUrl + "/pages/account?token=" + token) : null);
        }

        XElement Coupon(Client c, JsonNode k, string baseUrl)
        {
            string Page(JsonNode v) => S(v) is string u && u.StartsWith("/") ? baseUrl + u : S(v);
            var e = new XElement("coupon", new XAttribute("type", S(k["type"])), new XAttribute("card-id", I(k["id"])), new XAttribute("version", I(k["version"])),
                new XAttribute("section-id", I(k["section"])), new XAttribute("image-url-part", S(k["image"]) ?? ""), CData("previewtext", S(k["text"])),
                k["short"] == null ? null : CData("short-description", S(k["short"])), k["details"] == null ? null : CData("offer-details", S(k["details"])),
                k["url"] == null ? null : CData("url", Page(k["url"])));
            Tag(e, "priority", I(k["priority"]));
            if (S(k["type"]) == "present")
            {
                e.Add(new XAttribute("client-coupon-id", c.PublicId * 100000L + I(k["id"])), new XAttribute("generation-timestamp", c.FirstInstall),
                    new XAttribute("server-id", 1), new XElement("coupon-price", new XAttribute("value", I(k["price"]))));
                Tag(e, "move-to-hidden-after-use", "true");
            }
            // An ordering card names the ordering module that opens it.
            if (S(k["type"]) == "menu") e.Add(new XElement("digital-ordering-module"));
            if (S(k["type"]) == "invite-friend")
                e.Add(CData("header", S(k["header"])), CData("lplink", S(k["link"])),
                    new XElement("bonuses", A(k["bonuses"]).Select((b, i) => new XElement("bonus", new XAttribute("priority", -i), new XAttribute("you-will-get-points", I(P["inviteFriend"]?["points"])), S(b)))),
                    new XElement("walltexts", A(k["walltexts"]).Select(w => new XElement("walltext", new XAttribute("link-tail", S(w["tail"]) ?? ""), new XAttribute("long-text", "true"), S(w["text"])))));
            // Follow-group and review cards: a page path ("/...") is made an address on this server.
            if (S(k["type"]) == "follow-group-belmemex" || S(k["type"]) == "tripadvisor-review")
                e.Add(CData("link", Page(k["link"])), CData("success-message", S(k["success"])));
            if (k["token"] != null) e.Add(new XAttribute("secure-token-type", S(k["token"])));
            // The tier card lists the levels (the seed's tiers); a card for some tiers names their grades.
            if (S(k["type"]) == "tiered-loyalty-card")
                e.Add(new XElement("levels", A(Data["tiers"]).Select(t => new XElement("level", new XAttribute("level-id", I(t["grade"])),
                    new XAttribute("required-value", I(t["from"])), new XAttribute("order", I(t["grade"])), CData("name", S(t["title"]))))));
            if (k["tiers"] != null) e.Add(new XElement("available-on-tiers", A(k["tiers"]).Select(g => new XElement("grade", I(g)))));
            if (S(k["type"]) == "open-url")
                e.Add(new XElement("buttons", A(k["buttons"]).Select((b, i) => new XElement("button", new XAttribute("priority", i), CData("previewtext", S(b["text"])), CData("action-text", S(b["action"]))))));
            else
                e.Add(A(k["buttons"]).Select((b, i) => new XElement("call-button", new XAttribute("priority", -i), CData("text", S(b["text"])), CData("phone", S(b["phone"])))));
            CardExtras(e, k);
            return e;
        }

        /// <summary>Tiers by points earned so far: the current one is the highest whose "from" is reached.</summary>
        public (int, JsonNode) Tiers(string clientId)
        {
            lock (_lock)
            {
                if (!Clients.TryGetValue(clientId ?? "", out var c)) return (403, null);
                var tiers = A(Data["tiers"]).ToList();
                var (current, next) = TierOf(c);
                var lineLoadPercentage = next == null ? 100 : (c.Earned - I(current?["from"])) * 100 / Math.Max(1, I(next["from"]) - I(current?["from"]));
                return (200, new JsonObject { ["accepted"] = tiers.Count > 0, ["errors"] = new JsonArray(), ["chargesType"] = "points", ["lineLoadPercentage"] = lineLoadPercentage,
                    ["motivatingText"] = ToNextTier(c, next),
                    ["tiers"] = new JsonArray(tiers.Select(t => (JsonNode)new JsonObject { ["grade"] = I(t["grade"]), ["title"] = S(t["title"]),
                        ["subtitle"] = $"From {I(t["from"])} points", ["couponId"] = I(t["coupon"]), ["currentLevel"] = t == current }).ToArray()) });
            }
        }

        (JsonNode Current, JsonNode Next) TierOf(Client c) =>
            (A(Data["tiers"]).LastOrDefault(t => I(t["from"]) <= c.Earned), A(Data["tiers"]).FirstOrDefault(t => I(t["from"]) > c.Earned));

        static string ToNextTier(Client c, JsonNode next) => next == null ? "You have reached the top tier." : $"{I(next["from"]) - c.Earned} more points to {S(next["title"])}.";

        /// <summary>The guest's level (a tier's grade is its level id) and what is left to the next, as the sync carries them.</summary>
        void TierState(Client c, XElement reply)
        {
            if (!A(Data["tiers"]).Any()) return;
            var (current, next) = TierOf(c);
            reply.Add(new XElement("tiered-loyalty-state", new XAttribute("current-level-id", I(current?["grade"]))),
                new XElement("next-level-condition", new XElement("simple-condition", new XAttribute("to-next-level-amount", next == null ? 0 : I(next["from"]) - c.Earned),
                    new XAttribute("current-value", c.Earned))),
                CData("to-next-level-description", ToNextTier(c, next)));
        }

        public (int, JsonNode) LegalInfo(JsonObject body)
        {
            lock (_lock)
            {
                if (I(body["partnerId"]) != I(P["id"])) return (404, null);
                var c = Clients.Values.FirstOrDefault(x => x.PublicId == I(body["publicId"]));
                if (c == null && I(body["publicId"]) != 0) return (403, null);
                var legal = P["legal"];
                JsonNode Doc(string key) => new JsonObject { ["url"] = S(legal[key]["url"]), ["version"] = I(legal[key]["version"]),
                    ["confirmed"] = c != null && c.Accepted.TryGetValue(key, out var v) && v == I(legal[key]["version"]) };
                return (200, new JsonObject { ["ageRating"] = I(legal["ageRating"]), ["confirmationRequired"] = (bool)legal["confirmationRequired"],
                    ["privacyPolicy"] = Doc("privacyPolicy"), ["termsOfUse"] = Doc("termsOfUse"), ["eulaType"] = S(legal["eulaType"]) });
            }
        }

        /// <summary>A landing page of the seed: its action (if any) in the lp-action-payload header, HTML-encoded, and a small page.</summary>
        public IResult Landing(string name, HttpResponse response)
        {
            var landing = A(Data["landings"]).FirstOrDefault(l => S(l["name"]) == name);
            if (landing == null) return Results.NotFound();
            if (landing["action"] != null) response.Headers["lp-action-payload"] = WebUtility.HtmlEncode(landing["action"].ToJsonString());
            return Results.Content($"<html><head><title>{WebUtility.HtmlEncode(S(landing["title"]))}</title></head><body>{WebUtility.HtmlEncode(S(landing["title"]))}</body></html>", "text/html");
        }

        /// <summary>A new version of a legal document (termsOfUse, privacyPolicy): no client has accepted it yet.</summary>
        public long? PublishLegal(string key)
        {
            lock (_lock)
            {
                var doc = key == "termsOfUse" || key == "privacyPolicy" ? P["legal"][key] : null;
                if (doc == null) return null;
                doc["version"] = I(doc["version"]) + 1;
                Console.WriteLine($"legal-published: {key} version {doc["version"]}");
                return I(doc["version"]);
            }
        }

        public (int, JsonNode) LegalConfirm(JsonObject body)
        {
            lock (_lock)
            {
                if (I(body["partnerId"]) != I(P["id"])) return (404, null);
                var c = Clients.Values.FirstOrDefault(x => x.PublicId == I(body["publicId"]));
                if (c == null) return (403, null);
                foreach (var key in new[] { "privacyPolicy", "termsOfUse" })
                {
                    if (body[key + "Accepted"] != null && (bool)body[key + "Accepted"]) c.Accepted[key] = (long)body[key + "Version"];
                    else c.Accepted.Remove(key);
                }
                return (200, new JsonObject());
            }
        }
    }
}
