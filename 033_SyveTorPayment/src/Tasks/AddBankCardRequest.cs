/*
 * Builds the JSON body for a POST to the payment server's add-bank-card endpoint. The body holds
 * the client's public id and login plus a nested bankCard object built from the card passed to the
 * constructor. The constructor sets the Encrypted and Decrypted flags before any call.
 */
using System.Net.Http;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;

namespace SyveTor.Payment.Tasks
{
    public class AddBankCardRequest : BaseLpJsonRequest
    {
        public BankCard Card { get; }

        public AddBankCardRequest(BankCard card)
        {
            Card = card;
            Encrypted = true;
            Decrypted = true;
        }

        public override HttpMethod Method => HttpMethod.Post;
        public override string Url => PaymentModule.Instance.Model.PaymentServerUrl + "API/2.0/add-bank-card";

        protected override void WriteJson()
        {
            // clientId takes Credentials.PublicId and clientLogin takes Credentials.ClientId, so
            // the names cross over.
            JObject.Add("clientId", Engine.Instance.Credentials.PublicId);
            JObject.Add("clientLogin", Engine.Instance.Credentials.ClientId);
            var bankCard = new Newtonsoft.Json.Linq.JObject();
            bankCard.Add("mask", Card.CardMask);
            // Brand and gate are sent as the enum strings from ToEnumString, not as numbers.
            bankCard.Add("brand", Card.CardType.ToEnumString());
            bankCard.Add("token", Card.Token);
            bankCard.Add("needToSave", Card.IsSaveable);
            bankCard.Add("gate", Card.GateType.ToEnumString());
            JObject.Add("bankCard", bankCard);
        }
    }
}
