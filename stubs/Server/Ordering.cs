// Stand-in for the backend's digital ordering and its payment server: the ordering processes,
// the menu, the order precheck and checkout time, the payment gate, making the payment (which
// places the order), the client's orders and their approval. Computed from the "ordering" part of
// data.json and what the client sends; orders are kept per client.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SyveTor.Stubs.Server
{
    public sealed partial class Store
    {
        /// <summary>Orders placed by public id, as the orders request returns them.</summary>
        public readonly Dictionary<int, List<JsonObject>> Orders = new();
        /// <summary>
        /// Serves the ordering and payment endpoints from the "ordering" part of the data file and
        /// keeps the orders placed in memory. Each POST route goes through Sealed, which reads the
        /// body as plain JSON or as Base64 gzip, calls a handler that returns a status and an
        /// optional JSON reply, and gzips the reply when the request came gzipped. Every POST
        /// handler holds _lock and first finds the client by login. Precheck and MakePayment price
        /// the cart again from the menu through Price. MakePayment appends the order to Orders and
        /// records the quote GUID in _paidQuotes, so paying the same quote again returns
        /// "Duplicate". Approve then changes that stored order in place, while ClientOrders returns
        /// deep copies of the orders.
        /// </summary>
        readonly HashSet<string> _paidQuotes = new();
        int _nextOrder = 1;

        JsonNode O => Data["ordering"];
        JsonNode Process(int id) => A(O?["processes"]).FirstOrDefault(p => I(p["id"]) == id);
        JsonNode MenuItem(string id) => A(O?["menu"]?["items"]).FirstOrDefault(i => S(i["id"]) == id && (S(i["visibility"]) ?? "active") == "active");
        Client ByLogin(JsonNode login) => Clients.GetValueOrDefault(S(login) ?? "");
        static decimal D(JsonNode n) => n == null ? 0 : decimal.Parse(n.ToJsonString().Trim('"'), CultureInfo.InvariantCulture);
        static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);
        /// <summary>The partner's local time ("UTC+01:00").</summary>
        DateTime PartnerNow
        {
            get
            {
                var tz = (S(P["timeZone"]) ?? "UTC+00:00").Substring(3);
                var offset = TimeSpan.ParseExact(tz.TrimStart('+', '-'), @"hh\:mm", CultureInfo.InvariantCulture);
                return DateTime.UtcNow.Add(tz.StartsWith("-") ? -offset : offset);
            }
        }

        public static void MapOrderingAndLogs(WebApplication app, Store store)
        {
            app.MapPost("/digitalordering/api/v1/processes", (HttpRequest r) => Sealed(r, store.Processes));
            app.MapPost("/digitalordering/api/v1/orders", (HttpRequest r) => Sealed(r, store.ClientOrders));
            app.MapPost("/digitalordering/api/v1/approve", (HttpRequest r) => Sealed(r, store.Approve));
            app.MapPost("/do-menu/api/v1/order/precheck", (HttpRequest r) => Sealed(r, store.Precheck));
            app.MapPost("/do-menu/api/v1/order/delivery-fee-ordering-time", (HttpRequest r) => Sealed(r, store.OrderingTime));
            app.MapPost("/API/2.0/gate-settings", (HttpRequest r) => Sealed(r, store.GateSettings));
            app.MapPost("/API/2.0/make-payment", (HttpRequest r) => Sealed(r, store.MakePayment));
            app.MapGet("/do-menu/api/v1/menu", (HttpRequest r) => store.Menu(r.Query, false));
            app.MapGet("/do-menu/api/v1/menu/changes", (HttpRequest r) => store.Menu(r.Query, true));
            app.MapPost("/logwriter/logs/clients", (HttpRequest r) => Sealed(r, store.ClientLogs));
            MapPayment(app, store);
            MapGeocoder(app, store);
        }

        /// <summary>A JSON body, plain or (for requests sent encrypted) gzip as Base64 text; an encrypted request gets a gzip reply.</summary>
        static async Task<IResult> Sealed(HttpRequest r, Func<JsonObject, (int, JsonNode)> handler)
        {
            var text = await new StreamReader(r.Body).ReadToEndAsync();
            JsonObject body = null;
            var sealedBody = false;
            try { body = JsonNode.Parse(text) as JsonObject; }
            catch (Exception)
            {
                try
                {
                    using var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(text.Trim())), CompressionMode.Decompress);
                    body = JsonNode.Parse(new StreamReader(gzip).ReadToEnd()) as JsonObject;
                    sealedBody = true;
                }
                catch (Exception) { }
            }
            if (body == null) return Results.BadRequest();
            var (status, reply) = handler(body);
            if (reply == null) return Results.StatusCode(status);
            if (!sealedBody) return Results.Text(reply.ToJsonString(), "application/json", null, status);
            var output = new MemoryStream();
            using (var gzip = new GZipStream(output, CompressionMode.Compress)) gzip.Write(Encoding.UTF8.GetBytes(reply.ToJsonString()));
            return Results.Bytes(output.ToArray(), "application/octet-stream");
        }

        (int, JsonNode) Processes(JsonObject body)
        {
            lock (_lock)
            {
                if (ByLogin(body["clientId"]) == null) return (403, null);
                var list = new JsonArray();
                foreach (var p in A(O?["processes"]))
                {
                    var form = Form(I(p["form"]));
                    list.Add(new JsonObject
                    {
                        ["id"] = I(p["id"]), ["type"] = S(p["type"]), ["title"] = S(p["title"]), ["description"] = S(p["description"]), ["priority"] = I(p["priority"]),
                        ["form"] = form == null ? null : new JsonObject { ["id"] = I(form["id"]), ["version"] = I(form["version"]) },
                        ["outlets"] = new JsonArray(A(p["outlets"]).Select(o => (JsonNode)I(o)).ToArray()), ["districts"] = Districts(p),
                        ["defaultSettings"] = new JsonObject
                        {
                            ["checkout"] = new JsonObject { ["tax"] = D(p["tax"]).ToString(CultureInfo.InvariantCulture), ["minimalOrderSum"] = D(p["minimalOrderSum"]).ToString(CultureInfo.InvariantCulture),
                                ["defaultTip"] = D(p["defaultTip"]).ToString(CultureInfo.InvariantCulture), ["tips"] = p["tips"]?.DeepClone(), ["paymentTypes"] = p["paymentTypes"]?.DeepClone() },
                            ["defaultExecutionTime"] = I(p["executionTime"]), ["maxCheckoutPeriod"] = I(p["maxCheckoutPeriod"]),
                            // Open all day, every day: the stand-in takes orders whenever it runs.
                            ["workingHours"] = new JsonArray(new JsonObject { ["days"] = new JsonArray("MONDAY", "TUESDAY", "WEDNESDAY", "THURSDAY", "FRIDAY", "SATURDAY", "SUNDAY"),
                                ["from"] = "00:00", ["duration"] = "1440" })
                        }
                    });
                }
                return (200, new JsonObject { ["version"] = I(O?["version"]).ToString(), ["title"] = S(O?["title"]), ["processes"] = list });
            }
        }

        /// <summary>The menu of a process at an outlet; a changes request for the current version gets 204.</summary>
        IResult Menu(IQueryCollection q, bool changes)
        {
            var menu = O?["menu"];
            var process = Process(int.TryParse(q["orderingProcessId"], out var pid) ? pid : 0);
            if (menu == null || q["partnerId"] != I(P["id"]).ToString() || process == null
                || !Serves(process, int.TryParse(q["salesOutletId"], out var outlet) ? outlet : 0, int.TryParse(q["districtId"], out var district) ? district : 0))
                return Results.NotFound();
            var modified = DateTime.Parse(S(menu["lastModified"]), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            if (changes && DateTime.TryParse(q["menuVersion"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var held) && held == modified)
                return Results.StatusCode(StatusCodes.Status204NoContent);
            var reply = new JsonObject
            {
                ["id"] = S(menu["id"]), ["lastModified"] = modified.ToString("yyyy-MM-ddTHH:mm:ss.ffffffZ", CultureInfo.InvariantCulture),
                ["metadata"] = new JsonObject { ["settings"] = new JsonObject { ["taxIncludedInPrice"] = menu["taxIncludedInPrice"] != null && (bool)menu["taxIncludedInPrice"] } },
                ["categories"] = new JsonArray(A(menu["categories"]).Select(c => (JsonNode)new JsonObject { ["id"] = S(c["id"]), ["label"] = S(c["label"]),
                    ["visibility"] = "active", ["viewType"] = "List", ["rootCategory"] = new JsonObject { ["sortOrder"] = I(c["sortOrder"]) },
                    // A category without upsell items has no list at all.
                    ["upsellItems"] = c["upsell"] == null ? null : new JsonArray(A(c["upsell"]).Select(u => (JsonNode)S(u)).ToArray()) }).ToArray()),
                ["menuItems"] = new JsonArray(A(menu["items"]).Select((i, n) => (JsonNode)new JsonObject { ["id"] = S(i["id"]), ["label"] = S(i["label"]),
                    ["description"] = S(i["description"]), ["image"] = S(i["image"]), ["visibility"] = S(i["visibility"]) ?? "active",
                    ["prices"] = new JsonObject { ["money"] = D(i["price"]) },
                    ["categories"] = new JsonArray(new JsonObject { ["categoryId"] = S(i["category"]), ["sortOrder"] = n }) }).ToArray()),
                ["modifiers"] = new JsonArray()
            };
            return Results.Text(reply.ToJsonString(), "application/json");
        }

        /// <summary>The cart priced from the menu: the subtotal, and a message for each item not on sale.</summary>
        (decimal Subtotal, JsonArray Messages, JsonArray Items) Price(JsonNode items)
        {
            decimal subtotal = 0;
            var messages = new JsonArray();
            var priced = new JsonArray();
            foreach (var item in A(items))
            {
                var menuItem = MenuItem(S(item["id"]));
                var count = I(item["count"]);
                if (menuItem == null || count <= 0)
                {
                    messages.Add(new JsonObject { ["itemId"] = S(item["id"]), ["text"] = $"{S(item["title"])} is not available." });
                    continue;
                }
                subtotal += D(menuItem["price"]) * count;
                priced.Add(new JsonObject { ["id"] = "0", ["uuid"] = S(menuItem["id"]), ["title"] = S(menuItem["label"]), ["count"] = count.ToString(), ["price"] = Money(D(menuItem["price"])) });
            }
            return (subtotal, messages, priced);
        }

        decimal Tax(JsonNode process, decimal subtotal) => Math.Round(subtotal * D(process["tax"]) / 100, 2);

        /// <summary>The order at an outlet of the process, checked against the menu and the minimal sum.</summary>
        (int, JsonNode) Precheck(JsonObject body)
        {
            lock (_lock)
            {
                if (ByLogin(body["clientId"]) == null) return (403, null);
                var process = Process(I(body["processId"]));
                var (subtotal, messages, _) = Price(body["items"]);
                if (!Serves(process, I(body["outletId"]), I(body["districtId"])))
                    messages.Add(new JsonObject { ["itemId"] = null, ["text"] = "Ordering is not available here." });
                else if (messages.Count == 0 && subtotal < D(process["minimalOrderSum"]))
                    messages.Add(new JsonObject { ["itemId"] = null, ["text"] = $"The minimal order is {Money(D(process["minimalOrderSum"]))}." });
                return (200, new JsonObject { ["accepted"] = messages.Count == 0, ["subtotal"] = subtotal, ["tax"] = process == null ? 0 : Tax(process, subtotal),
                    ["deliveryFee"] = Fee(District(process, I(body["districtId"])), subtotal), ["serviceFee"] = 0, ["discount"] = 0, ["messages"] = messages,
                    ["minimalOrderTime"] = PartnerNow.AddMinutes(I(process?["executionTime"])).ToString("s", CultureInfo.InvariantCulture) });
            }
        }

        /// <summary>The earliest time the order can be ready (now plus the execution time) and the days it may be placed for.</summary>
        (int, JsonNode) OrderingTime(JsonObject body)
        {
            lock (_lock)
            {
                if (ByLogin(body["clientId"]) == null) return (403, null);
                var process = Process(I(body["processId"]));
                if (process == null) return (200, new JsonObject { ["orderingAvailable"] = false, ["isValidCheckoutPeriod"] = false });
                var now = PartnerNow;
                var earliest = now.AddMinutes(I(process["executionTime"]));
                var wanted = body["completeOrderTime"];
                var custom = S(wanted?["type"]) == "CUSTOM" && DateTime.TryParseExact(S(wanted["date"]) + " " + S(wanted["timeFrom"]), "yyyy-MM-dd HH:mm",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var at) ? at : earliest;
                var last = now.Date.AddDays(I(process["maxCheckoutPeriod"]) + 1).AddMinutes(-1);
                return (200, new JsonObject { ["deliveryFee"] = Fee(District(process, I(body["districtId"])), 0), ["orderingAvailable"] = true, ["digitalOrderingProcessAcceptable"] = true, ["isValidOrderType"] = true,
                    ["isValidCheckoutPeriod"] = custom <= last, ["calculationStatus"] = "OK",
                    ["minimalCheckoutTime"] = now.ToString("s", CultureInfo.InvariantCulture), ["maximalCheckoutTime"] = last.ToString("s", CultureInfo.InvariantCulture),
                    ["minimalExecutionTime"] = (custom < earliest ? earliest : custom).ToString("s", CultureInfo.InvariantCulture) });
            }
        }

        (int, JsonNode) GateSettings(JsonObject body)
        {
            lock (_lock)
            {
                var c = ByLogin(body["clientLogin"]);
                if (c == null || I(body["clientId"]) != c.PublicId) return (403, null);
                return (200, new JsonObject { ["gate"] = S(O?["gate"]), ["minAmount"] = 0 });
            }
        }

        /// <summary>Pays for and places the order in the "handler": priced again from the menu, it must come to
        /// the total the client shows; a quote paid before is a duplicate. A handler with a payment purpose is a
        /// donation.</summary>
        (int, JsonNode) MakePayment(JsonObject body)
        {
            lock (_lock)
            {
                var c = ByLogin(body["clientLogin"]);
                if (c == null || I(body["clientId"]) != c.PublicId) return (403, null);
                var h = body["handler"];
                var quote = S(body["quoteOrderGuid"]) ?? S(h?["quoteOrderGuid"]);
                JsonObject Fail(string message) => new JsonObject { ["status"] = "Fail", ["message"] = message };
                if (quote != null && _paidQuotes.Contains(quote)) return (200, new JsonObject { ["status"] = "Duplicate" });
                if (h?["paymentPurposeId"] != null)
                {
                    var refused = body["gatePassed"] == null && !TakeGatePass(c.PublicId) ? "The card was not accepted at the gate." : Donate(c, I(h["paymentPurposeId"]), D(body["amount"]));
                    if (refused != null) return (200, Fail(refused));
                    if (quote != null) _paidQuotes.Add(quote);
                    return (200, new JsonObject { ["status"] = "Success" });
                }
                var process = Process(I(h?["processId"]));
                var district = District(process, I(h?["districtId"]));
                if (!Serves(process, I(h?["outletId"]), I(h?["districtId"]))) return (200, Fail("Ordering is not available here."));
                if (!A(process["paymentTypes"]).Any(t => S(t) == S(body["paymentType"]))) return (200, Fail("This payment method is not accepted here."));
                if (S(body["paymentType"]) == "BANK_CARD" && body["gatePassed"] == null && !TakeGatePass(c.PublicId)) return (200, Fail("The card was not accepted at the gate."));
                var (subtotal, messages, items) = Price(h["items"]);
                if (messages.Count > 0 || items.Count == 0) return (200, Fail("Some items of the order are not available."));
                var tax = Tax(process, subtotal);
                var tips = Math.Round(subtotal * D(h["payment"]?["tipPercent"]) / 100, 2);
                var taxIncluded = O["menu"]["taxIncludedInPrice"] != null && (bool)O["menu"]["taxIncludedInPrice"];
                var total = subtotal + tips + (taxIncluded ? 0 : tax) + Fee(district, subtotal);
                if (Math.Abs(total - D(body["amount"])) >= 0.01m) return (200, Fail($"The order total is {Money(total)}."));
                var when = h["completeOrderTime"];
                var date = DateTime.TryParseExact(S(when?["date"]), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : PartnerNow.Date;
                var order = new JsonObject
                {
                    ["id"] = _nextOrder++, ["version"] = 1, ["status"] = "PROCESSING", ["orderStateToShow"] = 1, ["processType"] = S(process["type"]),
                    ["processId"] = I(process["id"]), ["outletId"] = I(h["outletId"]), ["paymentType"] = S(body["paymentType"]), ["orderingChannel"] = "APP",
                    ["statusString"] = "Your order has been received.", ["date"] = date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture),
                    ["timeFrom"] = S(when?["timeFrom"]), ["timeTo"] = S(when?["timeTo"]) ?? S(when?["timeFrom"]),
                    ["completeOrderTime"] = new JsonObject { ["type"] = S(when?["type"]) ?? "ASAP" },
                    ["total"] = Money(total), ["tax"] = Money(tax), ["tips"] = Money(tips), ["items"] = items, ["gifts"] = new JsonArray(),
                    ["approveButton"] = S(O["approveButton"]) == null ? null : new JsonObject { ["title"] = S(O["approveButton"]), ["showButton"] = "true" }
                };
                AddAddress(order, h, district);
                if (h["filledFormId"] != null) order["filledFormId"] = S(h["filledFormId"]);
                if (h["tableNumber"] != null) order["tableNumber"] = S(h["tableNumber"]);
                if (!Orders.TryGetValue(c.PublicId, out var list)) Orders[c.PublicId] = list = new();
                list.Add(order);
                if (quote != null) _paidQuotes.Add(quote);
                return (200, new JsonObject { ["status"] = "Success" });
            }
        }

        (int, JsonNode) ClientOrders(JsonObject body)
        {
            lock (_lock)
            {
                var c = ByLogin(body["clientId"]);
                if (c == null) return (403, null);
                return (200, new JsonObject { ["orders"] = new JsonArray(Orders.GetValueOrDefault(c.PublicId, new()).Select(o => o.DeepClone()).ToArray()) });
            }
        }

        /// <summary>The guest confirms an order waiting for it: it gets its queue number and goes to the kitchen.</summary>
        (int, JsonNode) Approve(JsonObject body)
        {
            lock (_lock)
            {
                var c = ByLogin(body["clientId"]);
                if (c == null) return (403, null);
                var order = Orders.GetValueOrDefault(c.PublicId, new()).FirstOrDefault(o => I(o["id"]) == I(body["orderId"]));
                if (order == null) return (200, new JsonObject { ["accepted"] = false, ["resultText"] = "This order was not found." });
                if (order["approveButton"] == null) return (200, new JsonObject { ["accepted"] = false, ["resultText"] = "This order is already being prepared." });
                order.Remove("approveButton");
                order["queueNumber"] = (100 + I(order["id"])).ToString();
                order["orderStateToShow"] = 3;
                order["version"] = I(order["version"]) + 1;
                order["statusString"] = "Your order is being prepared.";
                return (200, new JsonObject { ["accepted"] = true, ["version"] = I(order["version"]), ["statusString"] = S(order["statusString"]) });
            }
        }
    }
}
