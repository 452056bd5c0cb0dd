/*
 * Builds the get-form request for one survey: a single request element carrying the request name,
 * protocol version 9, the engine's client id and the form id, with no survey version.
 */
using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Surveys.Tasks
{
    public class GetSurveyRequest : BaseLpXmlRequest
    {
        private readonly int _formId;

        public GetSurveyRequest(int formId) : base("get-form")
        {
            _formId = formId;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            writer.WriteAttributeString("form-id", _formId.ToString());
            writer.WriteEndElement();
        }
    }
}
