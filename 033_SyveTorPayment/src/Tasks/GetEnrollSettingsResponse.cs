/*
 * Writes the enroll reply's url, redirectUrl and transactionId straight onto the current intent's
 * Gate. Keys missing from the reply become null there.
 */
using Newtonsoft.Json.Linq;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;

namespace SyveTor.Payment.Tasks
{
    public class GetEnrollSettingsResponse : BaseLpJsonResponse
    {
        protected override void ParseJson(JObject jsonRoot)
        {
            var gate = PaymentModule.Instance.PaymentIntent.Gate;
            gate.Url = (string)jsonRoot["url"];
            gate.RedirectUrl = (string)jsonRoot["redirectUrl"];
            gate.TransactionId = (string)jsonRoot["transactionId"];
        }
    }
}
