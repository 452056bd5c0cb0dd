/*
 * Builds the POST body asking the payment server for the token of a bank card, given the
 * transaction id from an earlier step.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;

namespace SyveTor.Payment.Tasks
{
    public class GetBankCardTokenRequest : BaseLpJsonRequest
    {
        public GetBankCardTokenRequest(string transactionId)
        {
            TransactionId = transactionId;
            Encrypted = true;
            Decrypted = true;
        }

        public override HttpMethod Method => HttpMethod.Post;
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/get-bank-card-token";

        public string TransactionId { get; }

        protected override void WriteJson()
        {
            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            // The transaction id is sent as passed, including null.
            JObject.Add("transactionId", TransactionId);
        }
    }
}
