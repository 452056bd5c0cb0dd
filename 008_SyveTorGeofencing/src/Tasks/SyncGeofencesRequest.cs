/*
 * Builds the sync-geofences request: a single request element carrying only its type, protocol
 * version and client id. SyncGeofencesAsync sends it and handles the reply.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Geofencing.Tasks
{
    public class SyncGeofencesRequest : BaseLpXmlRequest
    {
        public SyncGeofencesRequest() : base("sync-geofences") { }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            writer.WriteEndElement();
        }
    }
}
