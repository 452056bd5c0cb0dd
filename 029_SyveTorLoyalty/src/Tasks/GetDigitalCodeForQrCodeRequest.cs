/*
 * Builds the XML request that asks the server for the digital code matching a QR string, and reads
 * that code from the reply.
 */
using System.Xml;
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Loyalty.Tasks
{

    public class GetDigitalCodeForQrCodeRequest : BaseLpXmlRequest
    {
        private readonly string _qrCode;

        public GetDigitalCodeForQrCodeRequest(string qrCode) : base("get-digital-code-for-qrcode")
        {
            _qrCode = qrCode;
        }

        /// <summary>
        /// Writes one request element whose type, protocol version 9, client id and QR string are
        /// all attributes.
        /// </summary>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("request");
            writer.WriteAttributeString("type", Name);
            writer.WriteAttributeString("protocol-version", "9");
            writer.WriteAttributeString("client-id", SyveTor.Core.Engine.Instance.Credentials.ClientId);
            writer.WriteAttributeString("qrcode", _qrCode);
            writer.WriteEndElement();
        }
    }

    public class GetDigitalCodeForQrCodeResponse : BaseLpXmlResponse
    {
        public string Code { get; private set; }

        /// <summary>
        /// Code stays null when the reply has no digital-code element.
        /// </summary>
        public override void Parse(XElement rootElement)
        {
            var digitalCode = rootElement.Element("digital-code");
            if (digitalCode != null)
            {
                this.Code = digitalCode.Value;
            }
        }
    }
}
