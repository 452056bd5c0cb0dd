/*
 * Parses the JSON body of a card-save reply and returns the saved card's key when "result" is
 * exactly "Approved"; any other result logs the "error" field as a warning and returns null.
 */
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Gates.UsaEpayGate
{
    public class UsaEpayTransactionsResponse : WebResponse
    {
        public string GetToken()
        {
            JObject obj = JObject.Parse(Content);

            var result = (string)obj["result"];
            if (result != "Approved")
            {
                LpLogger.LOG_W("UsaEpay didnt save card: " + (string)obj["error"]);
                return null;
            }

            var token = (string)obj["savedcard"]["key"];
            return token;
        }
    }

}
