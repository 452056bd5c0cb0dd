/*
 * Reads a payment reply's status, message and optional 3-D Secure link.
 */
using Newtonsoft.Json.Linq;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;

namespace SyveTor.Payment.Tasks
{
    public class MakePaymentResponse : BaseLpJsonResponse
    {
        public PaymentStatus Status { get; private set; }
        public string Message { get; private set; }
        public The3DsLink The3DsLink { get; set; }

		protected override void ParseJson(JObject jsonRoot)
        {
            // Fail is passed as the fallback status.
            Status = jsonRoot.GetObject("status", PaymentStatus.Fail);
            Message = (string)jsonRoot["message"];
            var the3DsLinkJObject = jsonRoot["3DsLink"];
            // The link is deserialized only when "3DsLink" is present, and stays null otherwise.
            The3DsLink = the3DsLinkJObject?.ToObject<The3DsLink>();
        }
    }
}
