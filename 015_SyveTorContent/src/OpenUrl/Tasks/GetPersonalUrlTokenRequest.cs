using System.Xml;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.OpenUrl.Tasks
{
    /// <summary>
    /// Asks the server for the guest's personal token of the given type (e.g. "client-account"),
    /// to be put into a page URL.
    /// </summary>
    public class GetPersonalUrlTokenRequest : BaseLpXmlRequest
    {
        private readonly string _tokenType;

        public GetPersonalUrlTokenRequest(string tokenType) : base("get-personal-url-token")
        {
            _tokenType = tokenType;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            writer.WriteAttributeString("token-type", _tokenType);
            writer.WriteEndElement();
        }
    }

    /// <summary>
    /// The token, and the page URL the server builds with it when it has one for this type.
    /// </summary>
    public class GetPersonalUrlTokenResponse : BaseLpXmlResponse
    {
        public string Token { get; private set; }
        public string Url { get; private set; }

        public override void Parse(XElement rootElement)
        {
            Token = rootElement.GetCData("token");
            Url = rootElement.Contains("url") ? rootElement.GetCData("url") : null;
        }
    }
}
