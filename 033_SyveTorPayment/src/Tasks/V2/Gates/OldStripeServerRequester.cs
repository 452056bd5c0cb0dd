/*
 * Saves a card with Stripe in a single POST that creates a customer with the card given inline as
 * its source. SendPostRequest only wraps the core TLS request's status and raw body.
 * DoRequestWithSaving interprets them: 200 gives OK with the customer id, and 402 gives
 * STRIPE_GATE_ERROR with the gateway's message. Any other status and any exception give Fail.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;
using SyveTor.Core.Tasks;
using SyveTor.Core.UI;
using SyveTor.Payment.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Tasks.V2.Gates
{
    public class OldStripeServerRequester : BaseGateServerRequester
    {
        public OldStripeServerRequester(string cvv, string pan, int month, int year, BankCard.Types type) : base(cvv, pan,
                                                                                                                 month,
                                                                                                                 year, type)
        {

        }

        public override async Task<LpTaskResult> SaveCustomer()
        {
            return await DoRequestWithSaving();
        }

        /// <summary>
        /// Nothing is parsed here, so every status, including errors, reaches the caller unchanged.
        /// </summary>
        private async Task<Tuple<HttpStatusCode, string>> SendPostRequest(string urlString, string apiKey)
        {
            var result     = Engine.Instance.Core.MakeTLSSocketRequest(urlString, apiKey, string.Empty);
            var statusCode = result.Item1;
            var response   = result.Item2;
            return new Tuple<HttpStatusCode, string>(statusCode, response);
        }

        private async Task<LpTaskResult> DoRequestWithSaving(int timeoutMs = 90000)
        {
            try
            {
                string apiKey = (PaymentModule.Instance.GateInfo as StripeGateInfo).SecretApiKey;
                // The card fields are sent as source[...] query parameters, so no separate token
                // request is needed before the customer is created.
                string request = string.Format("?source[object]=card&source[number]={0}&source[exp_month]={1}&source[exp_year]={2}&source[cvc]={3}",
                                              pan, month, year, cvv);
                string url = "https://api.stripe.com/v1/customers" + request;
                var    taskResult     = await SendPostRequest(url, apiKey);
                var   statusCode = taskResult.Item1;
                var response = taskResult.Item2;

                if (statusCode == HttpStatusCode.OK)
                {
                    // The new customer's id becomes the payload of the OK result.
                    string customerId = JObject.Parse(response)["id"].ToString();
                    return new LpTaskResult(LpResponse.Codes.OK, customerId);
                }

                // The message is logged, shown in an OK dialog, and also returned under a
                // Stripe-specific code, so callers can tell a gateway rejection from a plain
                // failure.
                if (statusCode == HttpStatusCode.PaymentRequired)
                {
                    string errMessage = JObject.Parse(response)["error"]["message"].ToString();
                    LpLogger.LOG_W("Error message (stripe): " + errMessage);
                    MessagesConstructor.CreateOkMessage(errMessage);
                    return new LpTaskResult(LpResponse.Codes.STRIPE_GATE_ERROR, errMessage);
                }
            }
            catch (System.Exception e)
            {
                // This catches a failed cast of the gate info, request errors, and JSON errors
                // such as a 402 body that lacks error.message.
                LpLogger.LOG_E("Cannot connect with stripe", e);
                return LpTaskResult.Fail;
            }

            // Any other status, for example 401 or 500, falls through to Fail with no message
            // shown.
            return LpTaskResult.Fail;
        }
    }
}
