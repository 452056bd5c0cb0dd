/*
 * Parses the reply to an add-customer call to Payeezy. A 2xx status packs the token's value, type
 * and expiry into one Token string. A 402 or 403 status copies the error message into
 * ErrorMessage. Any other status is only logged. Callers read Token or ErrorMessage after Parse.
 */
namespace SyveTor.Payment.Gates.PayeezyGate
{
    using System.Net;
    using SyveTor.Core.Logger;
    using SyveTor.Core.Web;
    using WebResponse = SyveTor.Core.Web.WebResponse;
    using Newtonsoft.Json.Linq;

    public class PayeezyAddCustomerResponse : WebResponse
    {
        public string ErrorMessage { get; set; }

        public string Token { get; set; }

        public override void Parse()
        {
            if (this.StatusCode == HttpStatusCode.OK || this.StatusCode == HttpStatusCode.Created || this.StatusCode == HttpStatusCode.Accepted)
            {
                // A plain substring match, so any "Error" in a 2xx body counts as failure and
                // leaves Token unset.
                if (this.Content.Contains("Error"))
                {
                    LpLogger.LOG_E("Cannot connect with payeezy, content: " + this.Content);
                    return;
                }

                var jObject = JObject.Parse(this.Content);
                var value = jObject["token"]["value"].ToString();
                var type = jObject["token"]["type"].ToString();
                var month = jObject["token"]["exp_date"].ToString();
                // For example, value 1234, type visa and exp_date 1230 give "1234,visa,1230".
                this.Token = value + "," + type + "," + month;
            }
            else if (this.StatusCode == HttpStatusCode.PaymentRequired || this.StatusCode == HttpStatusCode.Forbidden)
            {
                var jObject = JObject.Parse(this.Content);
                // Only the message text is kept; the status code itself is only logged.
                var error = jObject["error"]["message"].ToString();
                this.ErrorMessage = error;
                LpLogger.LOG_E($" PayeezyAddCustomer Wrong status: {this.StatusCode}  And content: {this.Content}");
            }
            else
            {
                LpLogger.LOG_E($" PayeezyAddCustomer Wrong status: {this.StatusCode}  And content: {this.Content}");
            }
        }
    }
}
