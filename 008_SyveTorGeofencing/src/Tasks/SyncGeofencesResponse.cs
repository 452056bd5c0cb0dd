/*
 * Parses the sync-geofences reply into a version and a fresh list of zones, which
 * SyncGeofencesAsync then stores in the model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Geofencing.Model;

namespace SyveTor.Geofencing.Tasks
{
    public class SyncGeofencesResponse : BaseLpXmlResponse
    {
        public long Version { get; set; }
        public List<GeofenceZone> GeofenceZones { get; set; }

        public override void Parse(XElement rootElement)
        {
            Version = Convert.ToInt64(rootElement.GetAttributeValueTag("version"));
            // A new list is made on every parse, so a reply without geofence elements yields an
            // empty list rather than null.
            GeofenceZones = new List<GeofenceZone>();
            foreach (XElement geozoneElement in rootElement.GetElementsList("geofences", "geofence"))
            {
                // Each zone is parsed on its own: a bad id, radius or coordinate logs a warning
                // with the zone's id and skips only that zone.
                try
                {
                    int id = Convert.ToInt32(geozoneElement.GetAttributeValue("id"));
                    int radius = Convert.ToInt32(geozoneElement.GetAttributeValue("radius"));

                    CultureInfo cultureInfo = new CultureInfo("en-US"); // DOT as decimal separator is expected
                    // A lat value of "48.5" thus reads as 48.5 whatever the device culture.
                    double latitude = Convert.ToDouble(geozoneElement.GetAttributeValue("lat"), cultureInfo);
                    double longitude = Convert.ToDouble(geozoneElement.GetAttributeValue("lon"), cultureInfo);

                    GeofenceZones.Add(new GeofenceZone(latitude, longitude, id, radius));
                }
                catch (Exception exception)
                {
                    LpLogger.LOG_W($"Cannot parse geofence: {geozoneElement.GetAttributeValue("id")}", exception);
                }
            }
        }
    }
}
