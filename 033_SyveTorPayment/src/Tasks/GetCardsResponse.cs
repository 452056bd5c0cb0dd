/*
 * Turns the server's bankCards array into BankCard objects and collects them in Cards. It then
 * logs how many were loaded.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using Newtonsoft.Json.Linq;

namespace SyveTor.Payment.Tasks
{
    public class GetCardsResponse : BaseLpJsonResponse
    {
        public List<BankCard> Cards { get; } = new List<BankCard>();

        protected override void ParseJson(JObject jsonRoot)
        {
            var arr = jsonRoot["bankCards"] as JArray;

            foreach (var card in arr)
            {
                // Int32.Parse throws when id is missing or not numeric, so one bad entry stops the
                // whole parse.
                var id = Int32.Parse((string)card["id"]);
                // BankCardType.Other is passed to GetObject as the fallback for the brand.
                var type = card.GetObject<BankCardType>("brand", BankCardType.Other);
                var cardMask = (string)card["mask"];
                var token = (string)card["token"];
                // The gate comes from the current payment intent, or 0 when there is none. Every
                // card in one reply gets the same gate.
                var gateType = PaymentModule.Instance.PaymentIntent != null && PaymentModule.Instance.PaymentIntent.Gate != null ? PaymentModule.Instance.PaymentIntent.Gate.Type : 0;

                // Each card loaded from the server is marked saveable.
                Cards.Add(new BankCard(gateType)
                {
                    BankCardId = id,
                    CardMask = cardMask,
                    Token = token,
                    IsSaveable = true,
                    CardType = type
                });
            }

            LpLogger.LOG_D("Cards were loaded successfully, count: " + Cards.Count);
        }
    }
}
