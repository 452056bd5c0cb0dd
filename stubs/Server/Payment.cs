// Stand-in for the payment server and its card gates (billing services are not rebuilt): the gate
// that data.json's "ordering.gate" names, the guest's saved bank cards, and one gate page for
// adding a card or passing a payment's 3-D Secure step. The page takes a card number: a number of
// 12-19 digits ending in an odd digit is accepted, any other is refused. It then redirects to the
// gate's return address, whose answer is written the way that gate reads it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SyveTor.Stubs.Server
{
    public sealed partial class Store
    {
        sealed class GateTransaction
        {
            public int PublicId;
            public string Gate, Token;
            public JsonObject Payment;
            public bool? Accepted, Used;
        }

        /// <summary>Saved bank cards by public id.</summary>
        public readonly Dictionary<int, List<JsonObject>> BankCards = new();
        readonly Dictionary<string, GateTransaction> _gateTransactions = new();
        int _nextCard = 1;

        public static void MapPayment(WebApplication app, Store store)
        {
            app.MapPost("/API/2.0/get-bank-cards", (HttpRequest r) => Sealed(r, store.GetBankCards));
            app.MapPost("/API/2.0/add-bank-card", (HttpRequest r) => Sealed(r, store.AddBankCard));
            app.MapPost("/API/2.0/delete-bank-card", (HttpRequest r) => Sealed(r, store.DeleteBankCard));
            app.MapPost("/API/2.0/get-bank-card-token", (HttpRequest r) => Sealed(r, store.GetBankCardToken));
            app.MapPost("/API/2.0/get-enroll-settings", (HttpRequest r) => Sealed(r, b => store.StartGatePage(b, Base(r), null)));
            app.MapPost("/API/2.0/make-payment-3ds", (HttpRequest r) => Sealed(r, b => store.MakePayment3Ds(b, Base(r))));
            app.MapGet("/gate/page/{tx}", (string tx) => store.GatePage(tx));
            app.MapPost("/gate/page/{tx}", async (HttpRequest r, string tx) => store.PassGatePage(tx, (await r.ReadFormAsync())["pan"], Base(r)));
            app.MapGet("/gate/return/{outcome}", (string outcome, string tx) => store.GateReturn(tx, outcome));
        }

        static string Base(HttpRequest r) => r.Scheme + "://" + r.Host;

        Client Payer(JsonObject body)
        {
            var c = ByLogin(body["clientLogin"]);
            return c != null && I(body["clientId"]) == c.PublicId ? c : null;
        }

        List<JsonObject> CardsOf(int publicId) => BankCards.TryGetValue(publicId, out var list) ? list : BankCards[publicId] = new();

        (int, JsonNode) GetBankCards(JsonObject body)
        {
            lock (_lock)
            {
                var c = Payer(body);
                if (c == null) return (403, null);
                return (200, new JsonObject { ["bankCards"] = new JsonArray(CardsOf(c.PublicId).Select(card => card.DeepClone()).ToArray()) });
            }
        }

        JsonObject SaveCard(int publicId, string mask, string brand, string token)
        {
            var card = new JsonObject { ["id"] = (_nextCard++).ToString(), ["mask"] = mask, ["brand"] = brand, ["token"] = token };
            CardsOf(publicId).Add(card);
            return card;
        }

        /// <summary>The app saves a card whose token a passed gate page gave it.</summary>
        (int, JsonNode) AddBankCard(JsonObject body)
        {
            lock (_lock)
            {
                var c = Payer(body);
                if (c == null) return (403, null);
                var token = S(body["bankCard"]?["token"]);
                var passed = _gateTransactions.Values.FirstOrDefault(t => t.PublicId == c.PublicId && t.Token == token && t.Accepted == true);
                if (passed == null) return (200, new JsonObject { ["id"] = "0" });
                // A token saves one card: adding it again answers the card saved before.
                var card = CardsOf(c.PublicId).FirstOrDefault(saved => S(saved["token"]) == token) ?? SaveCard(c.PublicId, S(body["bankCard"]["mask"]) ?? "•••• " + token[^4..], S(body["bankCard"]["brand"]), token);
                return (200, new JsonObject { ["id"] = S(card["id"]) });
            }
        }

        (int, JsonNode) DeleteBankCard(JsonObject body)
        {
            lock (_lock)
            {
                var c = Payer(body);
                if (c == null) return (403, null);
                var removed = CardsOf(c.PublicId).RemoveAll(card => S(card["id"]) == I(body["bankCardId"]).ToString()) > 0;
                return (200, new JsonObject { ["result"] = removed.ToString(), ["message"] = removed ? null : "This card is not saved." });
            }
        }

        (int, JsonNode) GetBankCardToken(JsonObject body)
        {
            lock (_lock)
            {
                var c = Payer(body);
                if (c == null) return (403, null);
                _gateTransactions.TryGetValue(S(body["transactionId"]) ?? "", out var tx);
                return (200, new JsonObject { ["token"] = tx?.PublicId == c.PublicId && tx.Accepted == true ? tx.Token : null });
            }
        }

        /// <summary>Opens a gate page: for adding a card (payment null) or for a payment's 3-D Secure step.</summary>
        (int, JsonNode) StartGatePage(JsonObject body, string baseUrl, JsonObject payment)
        {
            lock (_lock)
            {
                var c = Payer(body);
                if (c == null) return (403, null);
                var id = Guid.NewGuid().ToString("N");
                _gateTransactions[id] = new GateTransaction { PublicId = c.PublicId, Gate = S(O?["gate"]), Payment = payment };
                return (200, new JsonObject { ["url"] = baseUrl + "/gate/page/" + id, ["redirectUrl"] = baseUrl + "/gate/return/", ["transactionId"] = id });
            }
        }

        /// <summary>A card payment goes on at the gate page; the order is placed once the page is passed.</summary>
        (int, JsonNode) MakePayment3Ds(JsonObject body, string baseUrl)
        {
            lock (_lock)
            {
                var quote = S(body["quoteOrderGuid"]);
                if (quote != null && _paidQuotes.Contains(quote)) return (200, new JsonObject { ["status"] = "Duplicate" });
                var payment = (JsonObject)body.DeepClone();
                payment["paymentType"] = "BANK_CARD";
                var (status, page) = StartGatePage(body, baseUrl, payment);
                if (page == null) return (status, null);
                return (200, new JsonObject { ["status"] = "Pending", ["3DsLink"] = new JsonObject { ["url"] = S(page["url"]), ["method"] = "GET" } });
            }
        }

        IResult GatePage(string id)
        {
            lock (_lock)
            {
                if (!_gateTransactions.TryGetValue(id, out var tx) || tx.Accepted != null) return Results.NotFound();
                var what = tx.Payment == null ? "Add a card" : "Pay " + S(tx.Payment["amount"]);
                return Results.Content($"<html><head><title>{tx.Gate}: {what}</title></head><body><form method=\"post\" action=\"/gate/page/{id}\">"
                    + "<input name=\"pan\" placeholder=\"Card number\"/><input type=\"submit\" value=\"" + WebUtility.HtmlEncode(what) + "\"/></form></body></html>", "text/html");
            }
        }

        /// <summary>The card entered decides; an accepted payment places its order, an accepted card is saved (or, for a
        /// gate whose app asks for the card's token, kept for that request).</summary>
        IResult PassGatePage(string id, string pan, string baseUrl)
        {
            lock (_lock)
            {
                if (!_gateTransactions.TryGetValue(id, out var tx) || tx.Accepted != null) return Results.NotFound();
                var digits = new string((pan ?? "").Where(char.IsDigit).ToArray());
                tx.Accepted = digits.Length >= 12 && digits.Length <= 19 && (digits[^1] - '0') % 2 == 1;
                if (tx.Accepted == true && tx.Payment != null)
                {
                    tx.Payment["gatePassed"] = true;
                    var (_, reply) = MakePayment(tx.Payment);
                    tx.Accepted = S(reply?["status"]) == "Success";
                }
                else if (tx.Accepted == true)
                {
                    tx.Token = "tok-" + id[..8] + digits[^4..];
                    if (tx.Gate != "Best2Pay") SaveCard(tx.PublicId, "•••• " + digits[^4..], digits[0] == '4' ? "Visa" : "MasterCard", tx.Token);
                }
                var outcome = tx.Accepted == true ? "success" : "fail";
                return Results.Redirect(baseUrl + "/gate/return/" + (tx.Gate == "Payze" ? char.ToUpperInvariant(outcome[0]) + outcome[1..] : outcome) + "?tx=" + id);
            }
        }

        /// <summary>A card payment made without a 3-D Secure step needs a card accepted at the gate page before it.</summary>
        bool TakeGatePass(int publicId)
        {
            var pass = _gateTransactions.Values.LastOrDefault(t => t.PublicId == publicId && t.Payment == null && t.Accepted == true && t.Used != true);
            if (pass != null) pass.Used = true;
            return pass != null;
        }

        /// <summary>The gate's answer on its return address, as the gate's client reads it.</summary>
        IResult GateReturn(string id, string outcome)
        {
            lock (_lock)
            {
                if (id == null || !_gateTransactions.TryGetValue(id, out var tx) || tx.Accepted == null) return Results.NotFound();
                var accepted = tx.Accepted == true ? "true" : "false";
                var text = tx.Gate == "Pesapal"
                    ? "<html><body>transactionstatus " + (tx.Accepted == true ? "completed" : "failed") + "</body></html>"
                    : "<html><body>{\"accepted\":" + accepted + "}</body></html>";
                return Results.Content(text, "text/html");
            }
        }
    }
}
