using System.Globalization;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using SyveTor.Core;
using SyveTor.Core.Tasks;

namespace SyveTor.Payment.Tasks
{
    /// <summary>
    /// Makes a payment that needs no bank page: an offline method, or a card payment whose gate
    /// page is already done. The reply is a MakePaymentResponse.
    /// </summary>
    public class MakePaymentRequest : BaseLpJsonRequest
    {
        public MakePaymentRequest()
        {
            Encrypted = true;
            Decrypted = true;
        }

        public override HttpMethod Method => HttpMethod.Post;
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/make-payment";

        protected override void WriteJson()
        {
            var paymentIntent = PaymentModule.Instance.PaymentIntent;

            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            JObject.Add("amount", paymentIntent.GetTotal().ToString("F", CultureInfo.InvariantCulture));
            JObject.Add("paymentType", paymentIntent.PaymentMethod.PaymentTypeStr);
            JObject.Add("bankCardId", paymentIntent.PaymentMethod.CardId);
            JObject.Add("quoteOrderGuid", paymentIntent.QuoteGuid);

            var paymentObjectJson = new JObject();
            paymentIntent.PaymentObject.AddMakePaymentRequest(paymentObjectJson);
            JObject.Add("handler", paymentObjectJson);
        }
    }
}
