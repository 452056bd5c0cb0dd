/*
 * Reads a geofence-triggered reply and, if the server asks, stores until when geofencing stays
 * disabled.
 */
using System;
using System.Xml.Linq;
using SyveTor.Core.Tasks;

namespace SyveTor.Geofencing.Tasks
{
    public class GeofenceTriggeredResponse : BaseLpXmlResponse
    {
        public override void Parse(XElement rootElement)
        {
            if (rootElement.Contains("disable-geofencing"))
            {
                // If disable-geofencing has no until-timestamp attribute, reading Value throws.
                long disabledUntilTimestamp =
                    Convert.ToInt64(rootElement
                                        .Element("disable-geofencing")
                                        .Attribute("until-timestamp")
                                        .Value);

                GeofencingModule.Instance.Model.DisableTimestamp = disabledUntilTimestamp;
                // The save is not awaited, but the new deadline is already in the model for later
                // checks.
                GeofencingModule.Instance.SaveAsync();
            }
        }
    }
}
