/*
 * Writes the XML body of a get-partner-info request as a single request element. Its attributes
 * are the request name, protocol version 9 and the engine's client id.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Partner.Model
{
    public class GetPartnerInfoRequest : BaseLpXmlRequest
    {
        private bool _isOnlyOutlets;

        public GetPartnerInfoRequest(bool isOnlyOutlets)
            : base("get-partner-info")
        {
            _isOnlyOutlets = isOnlyOutlets;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");

            writer.WriteAttributeString("type", this.Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);

            // Only when the request was built with isOnlyOutlets does it get a filter-sections
            // element holding one section with the text OUTLETS. Otherwise the request element
            // carries attributes only.
            if (_isOnlyOutlets)
            {
                writer.WriteStartElement("filter-sections");
                writer.WriteStartElement("section");
                writer.WriteString("OUTLETS");
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
    }
}
