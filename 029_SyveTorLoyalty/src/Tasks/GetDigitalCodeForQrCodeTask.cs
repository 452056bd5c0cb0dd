/*
 * Asks the server for the digital code that matches a QR string and stores it on the given loyalty
 * card. The request goes as XML to the post URL of the server that matches the persisted server
 * URL.
 */
using System.Xml.Linq;
using SyveTor.Core;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Tasks
{
    public class GetDigitalCodeForQrCodeTask : BaseXmlTask
    {
        private readonly string _qrString;
        private readonly LoyaltyCard _card;

        public GetDigitalCodeForQrCodeTask(string qrString, LoyaltyCard card) : base(false)
        {
            _qrString = qrString;
            _card = card;
        }

        public override string GetUrl()
        {
            // Finds the server entry for the stored URL and appends the endpoint path to its post
            // URL.
            return Server.GetServerByUrl(Engine.Instance.PersistenceFields.ServerUrl).UrlPost + "/get-digital-code-for-qrcode";
        }

        public override string GenerateRequest()
        {
            return new GetDigitalCodeForQrCodeRequest(_qrString).GenerateRequestAndCatchExceptions();
        }

        public override void ParseAndApply(XElement root)
        {
            var response = new GetDigitalCodeForQrCodeResponse();
            response.Parse(root);
            // Overwrites the card's digital code with whatever code the response parsed, for the
            // current QR code.
            _card.DigitalCodeForCurrentQrCode = response.Code;
        }
    }
}
