// Stand-in for the backend's forms (surveys) and log writer: "get-form" and "submit-form" XML
// requests, and the logs the client posts to logwriter/logs/clients; answers and logs are kept
// per client in the store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;

namespace SyveTor.Stubs.Server
{
    public sealed partial class Store
    {
        /// <summary>Filled forms by public id: form id, version, filled-form id and the answers by field id.</summary>
        public readonly Dictionary<int, List<(int FormId, long Version, string FilledId, Dictionary<int, string> Answers)>> FilledForms = new();
        /// <summary>Logs by public id: time, level, message.</summary>
        public readonly Dictionary<int, List<(string Time, string Level, string Message)>> Logs = new();
        int _nextFilledForm = 1;

        JsonNode Form(int id) => A(Data["forms"]).FirstOrDefault(f => I(f["id"]) == id);

        (int, XElement) GetForm(XElement req)
        {
            var form = Form(Int(req, "form-id"));
            if (form == null) return (404, null);
            var fields = A(form["fields"]).Select(f => new XElement("field", new XAttribute("id", I(f["id"])), new XAttribute("priority", I(f["priority"])),
                new XAttribute("type", S(f["type"])), new XAttribute("subtype", S(f["subtype"]) ?? ""),
                new XAttribute("required", f["required"] != null && (bool)f["required"] ? "true" : "false"),
                f["meta"] == null ? null : new XAttribute("meta", S(f["meta"])), CData("title", S(f["title"])),
                f["answers"] == null ? null : new XElement("answers", A(f["answers"]).Select((a, i) => new XElement("answer",
                    new XAttribute("id", I(a["id"])), new XAttribute("priority", A(f["answers"]).Count() - i), S(a["text"]))))));
            return (200, Reply("get-form", new XElement("form", new XAttribute("id", I(form["id"])), new XAttribute("version", I(form["version"])),
                CData("processing-text", S(form["processingText"])), new XElement("fields", fields))));
        }

        /// <summary>Accepts the answers to the current version of a form when every required field is answered
        /// and every choice is one the field offers.</summary>
        XElement SubmitForm(Client c, XElement req)
        {
            var form = Form(Int(req, "form-id"));
            var answers = (req.Element("answers")?.Elements("answer") ?? Enumerable.Empty<XElement>())
                .GroupBy(a => Int(a, "field-id")).ToDictionary(g => g.Key, g => g.Last().Value);
            string error = null;
            if (form == null) error = "This form is no longer available.";
            else if (Long(req, "form-version") != I(form["version"])) error = "This form has changed; please open it again.";
            else
            {
                foreach (var f in A(form["fields"]))
                {
                    var has = answers.TryGetValue(I(f["id"]), out var answer) && !string.IsNullOrWhiteSpace(answer);
                    if (!has && f["required"] != null && (bool)f["required"]) error = $"Please answer \"{S(f["title"])}\".";
                    else if (has && f["answers"] != null && !A(f["answers"]).Any(a => I(a["id"]).ToString() == answer.Trim())) error = $"Unknown choice for \"{S(f["title"])}\".";
                }
                if (answers.Keys.Any(k => !A(form["fields"]).Any(f => I(f["id"]) == k))) error = "The answers do not match the form.";
            }
            if (error != null)
                return Reply("submit-form", new XAttribute("accepted", "false"), CData("result-text", error));
            var filledId = (_nextFilledForm++).ToString();
            if (!FilledForms.TryGetValue(c.PublicId, out var list)) FilledForms[c.PublicId] = list = new();
            list.Add((I(form["id"]), I(form["version"]), filledId, answers));
            return Reply("submit-form", new XAttribute("accepted", "true"), new XAttribute("filled-form-id", filledId), CData("result-text", S(form["resultText"])));
        }

        /// <summary>A pack of logs of a registered client of this partner; kept in the order sent.</summary>
        public (int, JsonNode) ClientLogs(JsonObject body)
        {
            lock (_lock)
            {
                if (I(body["partnerId"]) != I(P["id"])) return (404, null);
                var c = Clients.Values.FirstOrDefault(x => x.PublicId == I(body["clientId"]));
                if (c == null || body["logs"] is not JsonArray logs) return (403, null);
                if (!Logs.TryGetValue(c.PublicId, out var list)) Logs[c.PublicId] = list = new();
                list.AddRange(logs.Select(l => (S(l?["time"]), S(l?["level"]), S(l?["message"]))));
                return (200, new JsonObject());
            }
        }
    }
}
