/*
 * Builds and reads the 3-D Secure payment call to the payment server. The request takes the shared
 * PaymentModule.Instance.PaymentIntent and the engine credentials, so the intent, its payment
 * method and its payment object must be set before WriteJson runs. The response copies the status,
 * message and optional 3-D Secure link out of the returned JSON.
 */
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Globalization;

namespace SyveTor.Payment.Tasks
{
    /// <summary>
    /// Makes a payment that requires 3-D Secure confirmation
    /// </summary>
    public class MakePayment3DsRequest : BaseLpJsonRequest
    {
        public MakePayment3DsRequest() : base()
        {
            // Both flags are set on the base request, which handles the encryption and decryption.
            Encrypted = true;
            Decrypted = true;
        }

        /// <summary>
        /// Request method
        /// </summary>
        public override HttpMethod Method => HttpMethod.Post;

        /// <summary>
        /// Request url
        /// </summary>
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/make-payment-3ds";

        /// <summary>
        /// Write request parameters
        /// </summary>
        protected override void WriteJson()
        {
            PaymentIntent paymentIntent = PaymentModule.Instance.PaymentIntent;

            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            // The "F" format with the invariant culture uses two decimals and a dot, so a total of
            // 12.5 is sent as "12.50" whatever the local culture.
            JObject.Add("amount", paymentIntent.GetTotal().ToString("F",CultureInfo.InvariantCulture));
            JObject.Add("bankCardId", paymentIntent.PaymentMethod.CardId);
            JObject.Add("quoteOrderGuid", paymentIntent.QuoteGuid);

            JObject paymentObjectJson = new JObject();
            // The payment object writes its own fields into this separate object, which is then
            // nested under "handler".
            paymentIntent.PaymentObject.AddMakePaymentRequest(paymentObjectJson);
            JObject.Add("handler", paymentObjectJson);
        }
    }

    /// <summary>
    /// 3-D Secure payment response
    /// </summary>
    public class MakePayment3DsResponse : BaseLpJsonResponse
    {
        /// <summary>
        /// Status
        /// </summary>
        public PaymentStatus Status { get; private set; }
        /// <summary>
        /// Details
        /// </summary>
        public string Message { get; private set; }
        public The3DsLink The3DsLink { get; set; }

        /// <summary>
        /// Parses JSON response
        /// </summary>
        /// <param name="jsonRoot"></param>
        protected override void ParseJson(JObject jsonRoot)
        {
            // PaymentStatus.Fail is passed as the fallback value.
            Status = jsonRoot.GetObject("status", PaymentStatus.Fail);
            // A missing "message" key gives null.
            Message = (string)jsonRoot["message"];
            // The null-conditional leaves The3DsLink null when the "3DsLink" key is absent.
            The3DsLink = jsonRoot["3DsLink"]?.ToObject<The3DsLink>();
        }
    }
}
