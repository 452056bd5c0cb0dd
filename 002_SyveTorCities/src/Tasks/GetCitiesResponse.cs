/*
 * Parses the get-cities reply into new City and District lists. It then writes them, with the
 * prompt text, straight into the shared CitiesModel singleton, replacing the old values. A missing
 * cities or districts section leaves that list empty. Each district's points are sorted by ordinal
 * before the polygon is built, so vertex order comes from the ordinal attribute, not from document
 * order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using SyveTor.Cities.Model;
using SyveTor.Core.Tasks;

namespace SyveTor.Cities.Tasks
{
    public class GetCitiesResponse : BaseLpXmlResponse
    {
        public override void Parse(XElement root)
        {
            List<District> districts = new List<District>();
            List<City> cities = new List<City>();

            if (root.Contains("cities"))
            {
                foreach (XElement element in root.GetElementsList("cities", "city"))
                {
                    int id = Convert.ToInt32(element.GetAttributeValue("id"));
                    string name = element.Value;

                    cities.Add(new City(id, name));
                }
            }

            if (root.Contains("districts"))
            {
                foreach (XElement element in root.GetElementsList("districts", "district"))
                {
                    int id = Convert.ToInt32(element.GetAttributeValue("id"));
                    // Priority is read with en-US rules, so "1.5" uses a dot as the decimal
                    // separator whatever the device culture; the coordinates below use the
                    // invariant culture for the same reason.
                    float priority = Convert.ToSingle(element.GetAttributeValue("priority"), new CultureInfo("en-US"));
                    string name = element.Value;

                    List<DistrictPolygon> polygons = new List<DistrictPolygon>();

                    foreach (XElement polygonElement in element.GetElementsList("polygons", "polygon"))
                    {
                        List<DistrictPolygonPoint> points = new List<DistrictPolygonPoint>();

                        // Descendants finds point elements at any depth under the polygon, not
                        // only direct children.
                        foreach (XElement pointElement in polygonElement.Descendants("point"))
                        {
                            double latitude = Convert.ToDouble(pointElement.GetAttributeValue("lat"), CultureInfo.InvariantCulture);
                            double longitude = Convert.ToDouble(pointElement.GetAttributeValue("lon"), CultureInfo.InvariantCulture);
                            int ordinal = Convert.ToInt32(pointElement.GetAttributeValue("ordinal"), CultureInfo.InvariantCulture);

                            points.Add(new DistrictPolygonPoint(latitude, longitude, ordinal));
                        }

                        // Sorting uses DistrictPolygonPoint.CompareTo; e.g. ordinals 2, 0, 1
                        // become 0, 1, 2. List.Sort is not stable, so points with equal ordinals
                        // may end up in any order.
                        points.Sort();

                        polygons.Add(new DistrictPolygon(points));
                    }

                    districts.Add(new District(id, name, priority, polygons));
                }
            }

            // These assignments run only after the whole reply has parsed. A conversion error
            // above throws first and leaves the old lists in the model.
            CitiesModule.Instance.Model.TextToAskCity = root.GetCData("text-to-ask-city");
            CitiesModule.Instance.Model.Cities = cities;
            CitiesModule.Instance.Model.Districts = districts;
        }
    }
}
