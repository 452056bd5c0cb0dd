/*
 * Builds the POST body for the gate-settings endpoint from the client credentials and the current
 * payment intent's payment object. It sends the payment type and, under a nested "extra" object,
 * the sales outlet id.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Tasks
{
    public class GateSettingsRequest : BaseLpJsonRequest
    {
        public GateSettingsRequest()
        {
            Encrypted = true;
            Decrypted = true;
        }

        public override HttpMethod Method => HttpMethod.Post;
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/gate-settings";

        protected override void WriteJson()
        {
            // PaymentModule.Instance.PaymentIntent and its PaymentObject must already be set,
            // since both are dereferenced with no null check.
            var paymentObject = PaymentModule.Instance.PaymentIntent.PaymentObject;
            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            JObject.Add("type", paymentObject.PaymentType.GetStringRepresentation());
            var extra = new Newtonsoft.Json.Linq.JObject();
            extra.Add("salesOutletId", paymentObject.SalesOutletId);
            JObject.Add("extra", extra);
        }
    }
}
