/*
 * Request that reports to the server that the device triggered a geofence; it is sent only while
 * geofences are enabled.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;

namespace SyveTor.Geofencing.Tasks
{
    public class GeofenceTriggeredRequest : BaseLpXmlRequest
    {
        private readonly string _geofenceZoneId;

        public GeofenceTriggeredRequest(string geofenceZoneId) : base("geofence-triggered")
        {
            _geofenceZoneId = geofenceZoneId;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            // The client timestamp uses LpDateTime.Now, not the server time that
            // AreGeofencesEnabled compares against.
            writer.WriteAttributeString(
                "current-client-timestamp", LpDateTime.DateTimeTotalMillis(LpDateTime.Now).ToString());
            writer.WriteAttributeString("geofence-id", _geofenceZoneId);
            writer.WriteEndElement();
        }

        public override bool IsAllowed()
        {
            // Blocks the request when no zones are stored or when a disable deadline set by an
            // earlier GeofenceTriggeredResponse has not yet passed; otherwise the base rules
            // decide.
            if (!GeofencingModule.Instance.AreGeofencesEnabled())
            {
                LpLogger.LOG_I($"Cant send geofence to server because of disable flag. GeozoneId: {_geofenceZoneId}");

                return false;
            }

            return base.IsAllowed();
        }
    }
}
