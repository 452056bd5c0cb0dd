using System.Xml;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.GiftCertificates.Tasks
{
    /// <summary>
    /// Asks the server whether a certificate number is valid; an accepted one is kept for the
    /// client there.
    /// </summary>
    public class CheckGiftCertificateRequest : BaseLpXmlRequest
    {
        private readonly string _number;

        public CheckGiftCertificateRequest(string number) : base("check-gift-certificate")
        {
            _number = number;
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", Engine.Instance.Credentials.ClientId);
            writer.WriteAttributeString("number", _number);
            writer.WriteEndElement();
        }
    }
}
