/*
 * Holds the payment module's serializable state: the minimum amount, saved bank cards, the last
 * chosen payment method, the server URL and a map from integer keys to timestamps.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Payment.Model;

namespace SyveTor.Payment
{
    [Serializable]
    public class PaymentModel : IModuleModel
    {
        public decimal MinAmount { get; set; }

        public int CacheVersion { get => 10; }

        public List<BankCard> BankCards { get; set; } = new List<BankCard>();

        /// <summary>
        /// Defaults to a NotSelected method instead of null, so readers always get an object.
        /// </summary>
        public PaymentMethod LastPaymentMethod { get; set; } = new PaymentMethod(PaymentMethodType.NotSelected);

        public string PaymentServerUrl { get; set; }

        private Dictionary<int, DateTime> requiredVerificationBankCards = new Dictionary<int, DateTime>();

        /// <summary>
        /// Has no setter, so callers change the contents of the same dictionary instead of
        /// replacing it.
        /// </summary>
        public Dictionary<int, DateTime> RequiredVerificationBankCards
        {
            get
            {
                return requiredVerificationBankCards;
            }
        }
    }
}
