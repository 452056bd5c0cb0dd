/*
 * Builds the change-city XML request: one request element whose attributes give the type, protocol
 * version 9, the engine's current client id and the chosen id.
 */
using System.Xml;
using SyveTor.Cities.Model;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.Cities.Tasks
{
    public class ChangeCityRequest : BaseLpXmlRequest
    {
        private readonly int _id;

        public ChangeCityRequest(int id) : base("change-city")
        {
            _id = id;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");

            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            // The attribute name follows the cached model: chosen-city-id when any cities are
            // loaded, otherwise chosen-district-id. E.g. 0 cities and 4 districts sends
            // chosen-district-id.
            writer.WriteAttributeString(BaseModule<CitiesModule, CitiesModel>.Instance.Model.Cities.Count > 0 ? "chosen-city-id" : "chosen-district-id", _id.ToString());

            writer.WriteEndElement();
        }
    }
}
