/*
 * Sent by PaymentModule.DeleteBankCard, which drops the card from the saved cards, its
 * verification mark and any selection of it only when the reply is Ok with Result true.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Tasks;
using SyveTor.Payment.Model;

namespace SyveTor.Payment.Tasks
{
    /// <summary>
    /// Deletes one saved card of the current client.
    /// </summary>
    public class DeleteBankCardRequest : BaseLpJsonRequest
    {
        public BankCard Card { get; }

        public DeleteBankCardRequest(BankCard card)
        {
            Card = card;
            Encrypted = true;
            Decrypted = true;
        }

        public override HttpMethod Method => HttpMethod.Post;
        /// <summary>
        /// PaymentModule.ExecuteAsync sets PaymentServerUrl just before each request runs, so send
        /// this through it.
        /// </summary>
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/delete-bank-card";

        protected override void WriteJson()
        {
            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            JObject.Add("bankCardId", Card.BankCardId);
        }
    }
}
