/*
 * Builds the POST body for the get-enroll-settings endpoint from the current payment intent. It
 * sends the gate, the total amount, the quote guid and an sbp flag from the constructor. It adds
 * the sales outlet id only when the gate asks for one.
 */
using System.Globalization;
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;

namespace SyveTor.Payment.Tasks
{
    public class GetEnrollSettingsRequest : BaseLpJsonRequest
    {
        private bool IsSbpCard { get; }

        public GetEnrollSettingsRequest(bool isSbpCard)
        {
            Encrypted = true;
            Decrypted = true;
            IsSbpCard = isSbpCard;
        }

        public override HttpMethod Method => HttpMethod.Post;
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/get-enroll-settings";

        protected override void WriteJson()
        {
            // The intent and its Gate must be non-null here, because both are dereferenced
            // directly.
            var intent = PaymentModule.Instance.PaymentIntent;
            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            JObject.Add("gate", intent.Gate.Type.ToEnumString());
            // The "F" format under the invariant culture gives two decimals with a dot, so a total
            // of 1234.5 is sent as "1234.50".
            JObject.Add("amount", intent.GetTotal().ToString("F", CultureInfo.InvariantCulture));
            JObject.Add("quoteOrderGuid", intent.QuoteGuid);
            JObject.Add("sbp", IsSbpCard);
            // The outlet id is skipped when the gate does not require it, or when it is null or
            // empty.
            if (intent.Gate.IsRequiredSalesOutletId && !string.IsNullOrEmpty(intent.PaymentObject.SalesOutletId))
            {
                JObject.Add("salesOutletId", intent.PaymentObject.SalesOutletId);
            }
        }
    }
}
