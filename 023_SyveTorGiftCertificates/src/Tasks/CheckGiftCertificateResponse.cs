using System.Xml.Linq;
using SyveTor.Core.Tasks;

namespace SyveTor.GiftCertificates.Tasks
{
    public class CheckGiftCertificateResponse : BaseLpXmlResponse
    {
        public bool Accepted { get; private set; }

        /// <summary>
        /// Why the number was refused; empty when the server gives no reason.
        /// </summary>
        public string ResultText { get; private set; }

        public override void Parse(XElement rootElement)
        {
            Accepted = rootElement.GetAttributeValueTag("result") == "accepted";
            ResultText = rootElement.Contains("result-text") ? rootElement.GetCData("result-text") : "";
        }
    }
}
