/*
 * Builds the get-cities XML request: one request element whose attributes give the type, protocol
 * version 9 and the engine's current client id, with no other parameters.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Cities.Tasks
{
    public class GetCitiesRequest : BaseLpXmlRequest
    {
        public GetCitiesRequest() : base("get-cities") { }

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
