/*
 * Saves a bank card with Stripe in two POST calls made through the core TLS socket request. The
 * first call turns the card fields into a token, and the second creates a customer whose source is
 * that token. SendPostRequest returns the parsed "id" on status 200, shows the gateway's error on
 * 402, and returns null otherwise. DoRequestWithSaving stops with Fail when no token id comes
 * back, and turns any exception into Fail.
 */
using System.Net;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;

using SyveTor.Core.Tasks;
using SyveTor.Core.UI;
using SyveTor.Payment.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Tasks
{
    public class StripeServerRequester : BaseGateServerRequester
    {
        public StripeServerRequester(string cvv, string pan, int month, int year, BankCard.Types type) : base(cvv, pan,
                                                                                                              month,
                                                                                                              year, type)
        {
        }

        public override async Task<LpTaskResult> SaveCustomer()
        {
            return await DoRequestWithSaving();
        }

        private async Task<string> SendPostRequest(string urlString, string apiKey)
        {
            // The API key is the second argument and the body is empty, so every parameter travels
            // in the URL query.
            var result     = Engine.Instance.Core.MakeTLSSocketRequest(urlString, apiKey, string.Empty);
            var statusCode = result.Item1;
            var response   = result.Item2;

            if (statusCode == HttpStatusCode.OK)
            {
                // On 200 only the returned object's "id" is kept: a token id for the first call
                // and a customer id for the second.
                return JObject.Parse(response)["id"].ToString();
            }

            // On 402 the body's error.message is logged and shown to the user in an OK message,
            // and the caller just gets null.
            if (statusCode == HttpStatusCode.PaymentRequired)
            {
                string errMessage = JObject.Parse(response)["error"]["message"].ToString();
                LpLogger.LOG_W("Error message (stripe): " + errMessage);
                MessagesConstructor.CreateOkMessage(errMessage);
                return null;
            }

            return null;
        }

        private async Task<LpTaskResult> DoRequestWithSaving(int timeoutMs = 90000)
        {
            try
            {
                // If the gate info is not a StripeGateInfo, the as-cast yields null and reading
                // SecretApiKey throws into the catch, which returns Fail.
                string apiKey = (PaymentModule.Instance.GateInfo as StripeGateInfo).SecretApiKey;
                string toSend = string.Format("?card[number]={0}&card[exp_month]={1}&card[exp_year]={2}&card[cvc]={3}",
                                              pan, month, year, cvv);
                string url = "https://api.stripe.com/v1/tokens" + toSend;
                string cardId = await SendPostRequest(url, apiKey);

                // A null or blank token id means the first call did not succeed, so no customer
                // request is sent.
                if (string.IsNullOrWhiteSpace(cardId))
                {
                    return LpTaskResult.Fail;
                }

                var id = string.Format("?source={0}", cardId);
                url = "https://api.stripe.com/v1/customers" + id;
                // Whatever the customer call returns, a customer id or null, is handed back under
                // code OK.
                var responce = await SendPostRequest(url, apiKey);
                return new LpTaskResult(LpResponse.Codes.OK, responce);
            }
            catch (System.Exception e)
            {
                // Connection errors, JSON parse errors and missing keys in the response all end
                // here as Fail.
                LpLogger.LOG_E("Cannot connect with stripe: save card", e);
                return LpTaskResult.Fail;
            }
        }
    }
}
