/*
 * Parses a Yandex geocoder JSON reply from the response Content into a set of Place objects in
 * Parse. The GeoObject of each featureMember is read for coordinates, name, description and
 * address components, and these pieces are combined into main and secondary address lines plus a
 * formatted Address. Entries that lack an address node or components are skipped. A missing or
 * empty result list, or an exception while walking the parsed JSON, leaves YandexPlaces null.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.DigitalOrdering.Model.Zones;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering.Utils.YandexGeocoderAPI
{
    public class YandexGeocoderResponse : WebResponse
    {
        /// <summary>
        /// Null when the result list is missing or empty or an exception occurs while reading it;
        /// an empty set if every entry was skipped.
        /// </summary>
        public HashSet<Place> YandexPlaces;

        public override void Parse()
        {
        	// JObject.Parse sits outside the try block in ParseJson, so malformed Content throws
        	// from Parse instead of yielding null.
        	JObject rootResponseObject = JObject.Parse(Content);
        	YandexPlaces = ParseJson(rootResponseObject);
        }

        private static HashSet<Place> ParseJson(JObject root)
        {
            var places = new HashSet<Place>();
            try
            {
                var featureMemberNodes = root["response"]?["GeoObjectCollection"]?["featureMember"];
                if (featureMemberNodes.IsNullOrEmpty()) return null;

                foreach (var featureMember in featureMemberNodes)
                {
                    Place place = GetPlaceFromGeoObjectNode(featureMember["GeoObject"]);
                    if (place != null) places.Add(place);
                }

                return places;
            }
            catch (System.Exception e)
            {
                LpLogger.LOG_E($"YandexGeocoder request failed caught Exception: {e.Message}");
                return null;
            }
        }

        private static Place GetPlaceFromGeoObjectNode(JToken geoObjectNode)
        {
            // Null-propagation along the path means a missing level anywhere yields null, and the
            // entry is then dropped.
            var addressNode = geoObjectNode?["metaDataProperty"]?["GeocoderMetaData"]?["Address"];
            if (geoObjectNode.IsNullOrEmpty() || addressNode.IsNullOrEmpty())
                return null;

            var formatted = addressNode["formatted"]?.ToString(); //full address string

            var component = addressNode["Components"];
            if (component.IsNullOrEmpty()) return null;

            //get current place content
            string country = null;
            string city = null;
            string street = null;
            string homeNumber = null;
            string streetWithHome = null;
            string districtWithHome = null;
            string additionalInformation = null;
            // double.MinValue remains only when Point.pos is absent, because a failed TryParse
            // sets its output to 0.
            double latitude = double.MinValue;
            double longitude = double.MinValue;

            string zip = addressNode["postal_code"]?.ToString();
            string posValue = geoObjectNode["Point"]?["pos"]?.ToString();
            string description = geoObjectNode["description"]?.ToString();
            string name = geoObjectNode["name"]?.ToString();

            if (!posValue.IsNullOrEmpty())
            {
                // Dots become commas so the fr-FR culture, whose decimal separator is a comma,
                // parses the numbers; the first is taken as longitude and the last as latitude, so
                // "37.61 55.75" gives longitude 37.61 and latitude 55.75.
                var separatorValues = posValue.Replace('.', ',').Split(' ');
                double.TryParse(separatorValues.First(), NumberStyles.Any, new CultureInfo("fr-FR"), out longitude);
                double.TryParse(separatorValues.Last(), NumberStyles.Any, new CultureInfo("fr-FR"), out latitude);
            }

            //geting place content from response node
            foreach (var item in component)
            {
                var kind = item["kind"].ToString();
                var placeName = item["name"].ToString();
                switch (kind)
                {
                    case "country":
                        country = placeName;
                        break;
                    case "locality":
                        city = placeName;
                        break;
                    case "district":
                        districtWithHome = placeName;
                        break;
                    case "street":
                        street = placeName;
                        break;
                    case "house":
                        homeNumber = placeName;
                        break;
                }
            }

            // Street takes precedence over district as the base of the main line; with neither,
            // streetWithHome stays null.
            if (!street.IsNullOrEmpty())
                streetWithHome = street.AddWithComma(homeNumber);
            else if (!districtWithHome.IsNullOrEmpty())
                streetWithHome = districtWithHome.AddWithComma(homeNumber);

            // A non-empty description is used as is; otherwise the secondary line falls back to
            // city plus country, city alone, or null when there is no city.
            if (description.IsNullOrEmpty())
            {
                if (!city.IsNullOrEmpty())
                    additionalInformation = !country.IsNullOrEmpty()
                        ? city.AddWithComma(country) //if has country add is's to end of addition info, if no - not
                        : city;
            }
            else
            {
                additionalInformation = description;
            }

            var place = new Place
            {
                MainAddress = streetWithHome,
                SecondAddress = additionalInformation,
                Zip = zip,
                City = city,
                Country = country,
                Latitude = latitude,
                Longitude = longitude,
                Street = street,
                StreetNumber = homeNumber
            };
            // Address is formatted while MainAddress still holds the street-and-house value;
            // commas at the ends are removed first, then whitespace.
            place.Address = place.GetFormattedAddress()
                .Trim(',')
                .Trim();
            // MainAddress is then replaced by the GeoObject name, which may be null, so the
            // street-and-house value no longer sits in that property.
            place.MainAddress = name;
            return place;
        }
    }
}
