/*
 * Builds the POST body that asks the payment server for the client's saved bank cards.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;

namespace SyveTor.Payment.Tasks
{
    public class GetBankCardsRequest : BaseLpJsonRequest
    {
        public GetBankCardsRequest()
        {
            Encrypted = true;
            Decrypted = true;
        }

        public override HttpMethod Method => HttpMethod.Post;
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/get-bank-cards";

        protected override void WriteJson()
        {
            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            // The gate is added only when a payment intent with a gate exists. Without an active
            // payment, the request carries the credentials alone.
            if (PaymentModule.Instance.PaymentIntent != null && PaymentModule.Instance.PaymentIntent.Gate != null)
            {
                JObject.Add("gate", PaymentModule.Instance.PaymentIntent.Gate.Type.ToEnumString());
            }
        }
    }
}
