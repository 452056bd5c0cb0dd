// Stand-in for the backend's delivery districts and for the geocoding service the app's
// geocoder asks: a delivery process's districts (an outlet each, a polygon, a fee), and the
// geocoder's answer, computed from the "addresses" list of data.json (a text gives the addresses
// it matches, a position the nearest one), in the form the app's geocoder reads.
using System;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SyveTor.Stubs.Server
{
    public sealed partial class Store
    {
        static JsonNode District(JsonNode process, int id) => A(process?["districts"]).FirstOrDefault(d => I(d["id"]) == id);

        /// <summary>The process takes orders at the outlet, or for delivery to the district.</summary>
        static bool Serves(JsonNode process, int outletId, int districtId) =>
            process != null && (A(process["outlets"]).Any(o => I(o) == outletId) || District(process, districtId) != null);

        /// <summary>The district's fixed fee; none from its free-delivery sum on.</summary>
        static decimal Fee(JsonNode district, decimal subtotal) =>
            district == null || district["freeFrom"] != null && subtotal >= D(district["freeFrom"]) ? 0 : D(district["feeFix"]);

        /// <summary>The districts of a delivery process as the processes reply lists them.</summary>
        static JsonArray Districts(JsonNode process) => new JsonArray(A(process["districts"]).Select(d => (JsonNode)new JsonObject
        {
            ["id"] = I(d["id"]), ["associatedOutletId"] = I(d["outlet"]),
            ["points"] = new JsonArray(A(d["points"]).Select(p => (JsonNode)new JsonObject { ["lat"] = p[0].DeepClone(), ["lon"] = p[1].DeepClone() }).ToArray())
        }).ToArray());

        /// <summary>A delivery order's address and district, as the client sent them with the payment.</summary>
        static void AddAddress(JsonObject order, JsonNode handler, JsonNode district)
        {
            if (district == null) return;
            order["districtId"] = I(district["id"]);
            order["outletId"] = I(district["outlet"]);
            order["addressBuilding"] = S(handler["addressBuilding"]);
            order["addressApartment"] = S(handler["addressApartment"]);
            order["coordinatesBuilding"] = handler["coordinatesBuilding"]?.DeepClone();
        }

        static void MapGeocoder(WebApplication app, Store store) => app.MapGet("/1.x/", (HttpRequest r) => Results.Text(store.Geocode(r.Query).ToJsonString(), "application/json"));

        /// <summary>"lon,lat" gives the nearest address, any other text the addresses that hold each of its words.</summary>
        JsonNode Geocode(IQueryCollection q)
        {
            var text = q["geocode"].ToString();
            var parts = text.Split(',');
            var addresses = A(Data["addresses"]).ToList();
            if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon)
                                  && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat))
                addresses = addresses.OrderBy(a => Math.Pow((double)a["lat"] - lat, 2) + Math.Pow(((double)a["lon"] - lon) * Math.Cos(lat * Math.PI / 180), 2)).ToList();
            else
            {
                var words = text.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                addresses = addresses.Where(a => words.Length > 0 && words.All(w => Line(a).Contains(w, StringComparison.OrdinalIgnoreCase))).ToList();
            }
            var members = addresses.Take(int.TryParse(q["results"], out var n) && n > 0 ? n : 10).Select(a => (JsonNode)new JsonObject
            {
                ["GeoObject"] = new JsonObject
                {
                    ["name"] = S(a["street"]) + ", " + S(a["house"]), ["description"] = S(a["city"]) + ", " + S(a["country"]),
                    ["Point"] = new JsonObject { ["pos"] = ((double)a["lon"]).ToString(CultureInfo.InvariantCulture) + " " + ((double)a["lat"]).ToString(CultureInfo.InvariantCulture) },
                    ["metaDataProperty"] = new JsonObject { ["GeocoderMetaData"] = new JsonObject { ["Address"] = new JsonObject
                    {
                        ["formatted"] = Line(a), ["postal_code"] = S(a["zip"]),
                        ["Components"] = new JsonArray(new[] { ("country", "country"), ("locality", "city"), ("street", "street"), ("house", "house") }
                            .Select(c => (JsonNode)new JsonObject { ["kind"] = c.Item1, ["name"] = S(a[c.Item2]) }).ToArray())
                    } } }
                }
            }).ToArray();
            return new JsonObject { ["response"] = new JsonObject { ["GeoObjectCollection"] = new JsonObject { ["featureMember"] = new JsonArray(members) } } };
        }

        static string Line(JsonNode a) => $"{S(a["street"])} {S(a["house"])}, {S(a["city"])}, {S(a["country"])}";
    }
}
