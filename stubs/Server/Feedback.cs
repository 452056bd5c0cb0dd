// Stand-in for the backend's feedback, donation and gift certificate parts: the feedback records
// and the rate-the-app answer a sync carries (kept per client; a high rating asks the client to
// rate the app on the market until it answers), the donation card's parts and the donations paid
// (to a purpose of a donation card, kept per client), and the
// "check-gift-certificate" request (a certificate of the data file is accepted for the first
// client that adds it and kept for that client), and the likes a sync carries (a follow-group
// card's points, once per client and card).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace SyveTor.Stubs.Server
{
    public sealed partial class Store
    {
        /// <summary>Feedback by public id: type, grade, comment, order and outlet.</summary>
        public readonly Dictionary<int, List<(string Type, int Grade, string Comment, int OrderId, int OutletId)>> Feedback = new();
        /// <summary>The client's answer to rating the app on the market, by public id.</summary>
        public readonly Dictionary<int, string> MarketAnswers = new();
        /// <summary>Donations by public id: the purpose and the sum.</summary>
        public readonly Dictionary<int, List<(int Purpose, decimal Sum)>> Donations = new();
        /// <summary>Gift certificate numbers by the public id of the client that added them.</summary>
        public readonly Dictionary<int, HashSet<string>> GiftCertificates = new();

        /// <summary>The follow-group cards each client has liked, by public id.</summary>
        public readonly Dictionary<int, HashSet<int>> Likes = new();

        /// <summary>A grade from this one up is a high rating.</summary>
        const int HighGrade = 4;

        /// <summary>Keeps the sync's feedback and market answer; the reply asks for a market rating after a new high one.</summary>
        void ProceedWithFeedback(Client c, XElement req, XElement reply)
        {
            var records = req.Element("feedback-records")?.Elements("feedback-record").ToList() ?? new List<XElement>();
            if (!Feedback.TryGetValue(c.PublicId, out var kept)) Feedback[c.PublicId] = kept = new();
            kept.AddRange(records.Select(r => ((string)r.Attribute("type") ?? "default", Int(r, "grade"), r.Value, Int(r, "order-id"), Int(r, "sales-outlet-id"))));
            var answer = (string)req.Element("user-changed-feedback-to-market-about-app-status")?.Attribute("value");
            if (answer != null) MarketAnswers[c.PublicId] = answer;
            if (records.Any(r => Int(r, "grade") >= HighGrade) && !MarketAnswers.ContainsKey(c.PublicId))
                Tag(reply, "show-leave-comment-in-app-store-messagebox", "true");
        }

        /// <summary>The sync's likes: a follow-group card's first like gives its points; each one is answered as taken.</summary>
        void ProceedWithLikes(Client c, XElement req, XElement reply)
        {
            var likes = req.Element("social-networks-likes")?.Elements("like").ToList();
            if (likes == null) return;
            if (!Likes.TryGetValue(c.PublicId, out var liked)) Likes[c.PublicId] = liked = new();
            foreach (var like in likes)
            {
                var card = A(Data["cards"]).FirstOrDefault(k => I(k["id"]) == Int(like, "card-id") && S(k["type"]) == "follow-group-belmemex");
                if (card == null || !liked.Add(I(card["id"]))) continue;
                var pts = I(card["points"]);
                c.Points += pts; c.Earned += pts;
                c.Messages.Add(PointsMessage(pts, S(card["success"])));
            }
            reply.Add(new XElement("social-networks-likes", likes.Select(l => new XElement("like", new XAttribute("network", (string)l.Attribute("network") ?? ""), new XAttribute("card-id", Int(l, "card-id"))))));
        }

        /// <summary>The parts a donation card adds to a coupon.</summary>
        static void CardExtras(XElement e, JsonNode k)
        {
            if (S(k["type"]) != "make-payment") return;
            Tag(e, "payment-price-suggest", k["priceSuggest"]?.ToJsonString() ?? "0");
            e.Add(CData("payment-purpose-text", S(k["purposeText"])),
                new XElement("payment-purposes", A(k["purposes"]).Select(p => new XElement("payment-purpose", new XAttribute("id", I(p["id"])), S(p["text"])))));
        }

        /// <summary>Keeps a donation to a purpose of a donation card; the reason it is refused, else null.</summary>
        string Donate(Client c, int purpose, decimal sum)
        {
            if (!A(Data["cards"]).Any(k => S(k["type"]) == "make-payment" && A(k["purposes"]).Any(p => I(p["id"]) == purpose))) return "This purpose does not take donations.";
            if (sum <= 0) return "The sum must be more than zero.";
            if (!Donations.TryGetValue(c.PublicId, out var kept)) Donations[c.PublicId] = kept = new();
            kept.Add((purpose, sum));
            Console.WriteLine($"donation: client {c.PublicId}: purpose {purpose}, {sum.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
            return null;
        }

        XElement CheckGiftCertificate(Client c, XElement req)
        {
            var number = (string)req.Attribute("number") ?? "";
            string error = null;
            if (!A(Data["giftCertificates"]).Any(g => S(g["number"]) == number)) error = "This gift certificate is not valid.";
            else if (GiftCertificates.Any(kv => kv.Key != c.PublicId && kv.Value.Contains(number))) error = "This gift certificate belongs to another guest.";
            else
            {
                if (!GiftCertificates.TryGetValue(c.PublicId, out var mine)) GiftCertificates[c.PublicId] = mine = new();
                mine.Add(number);
            }
            var reply = Reply("check-gift-certificate");
            Tag(reply, "result", error == null ? "accepted" : "rejected");
            if (error != null) reply.Add(CData("result-text", error));
            return reply;
        }
    }
}
