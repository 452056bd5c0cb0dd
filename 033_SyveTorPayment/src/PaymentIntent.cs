using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Model;

namespace SyveTor.Payment
{
    /// <summary>
    /// One payment under way: what is paid for, the gate the server assigned, the method chosen
    /// and the unique payment id (QuoteGuid) that keeps a retry from being paid twice.
    /// </summary>
    public class PaymentIntent
    {
        public IPaymentObject PaymentObject { get; }

        public BaseGate Gate { get; internal set; }

        public PaymentMethod PaymentMethod { get; internal set; } = new PaymentMethod(PaymentMethodType.NotSelected);

        public string QuoteGuid { get; private set; } = Guid.NewGuid().ToString();

        public PaymentIntent(IPaymentObject paymentObject)
        {
            PaymentObject = paymentObject;
        }

        public decimal GetTotal()
        {
            return PaymentObject.Total;
        }

        public void ResetUniquePaymentId()
        {
            QuoteGuid = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Takes the method used last time when this payment offers it (and, for a card, the
        /// card is still saved); otherwise nothing is selected.
        /// </summary>
        public void CheckLastPaymentMethod()
        {
            var lastMethod = PaymentModule.Instance.Model.LastPaymentMethod;
            PaymentMethod = IsAvailable(lastMethod) ? lastMethod : new PaymentMethod(PaymentMethodType.NotSelected);
        }

        private bool IsAvailable(PaymentMethod method)
        {
            if (method == null || !PaymentObject.GetAvailablePaymentMethods().Contains(method.PaymentMethodType))
            {
                return false;
            }

            return method.PaymentMethodType != PaymentMethodType.BANK_CARD || HasCard(method.CardId);
        }

        private static bool HasCard(int cardId)
        {
            return PaymentModule.Instance.Model.BankCards.Any(card => card.BankCardId == cardId);
        }

        public bool ShouldSelectPaymentMethod()
        {
            return PaymentMethod.PaymentMethodType == PaymentMethodType.NotSelected;
        }

        /// <summary>
        /// A card payment at a gate that keeps cards needs a saved card first.
        /// </summary>
        public bool ShouldAddBankCard()
        {
            return PaymentMethod.PaymentMethodType == PaymentMethodType.BANK_CARD
                   && Gate != null && Gate.IsSupportAddCard
                   && !HasCard(PaymentMethod.CardId);
        }

        /// <summary>
        /// Offline methods are only registered with the payment server; the others are paid
        /// through the gate.
        /// </summary>
        public async Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null)
        {
            if (Gate == null)
            {
                LpLogger.LOG_E("Cannot pay because no gate");
                return false;
            }

            if (!PaymentMethod.IsOffline())
            {
                return await Gate.Pay(errorPaymentCallback);
            }

            var (canPay, isConnectionProblemsMessageWasShown) = await PaymentObject.OnPrePaymentActions();
            if (!canPay)
            {
                if (!isConnectionProblemsMessageWasShown)
                {
                    PaymentModule.Instance.Controller.CreateOkMessage(Texts.I18N.PAYMENT_PROCESS_FAILED_ANY_ERROR);
                }

                return false;
            }

            return await PaymentModule.Instance.MakePayment();
        }

        /// <summary>
        /// Pays with a card token from the phone's wallet: the token is registered as a card
        /// that is not kept, then paid with at the gate.
        /// </summary>
        public async Task<bool> AppleGooglePay(string token, BankCardType type, string mask)
        {
            if (Gate == null)
            {
                LpLogger.LOG_E("Cannot pay because no gate");
                return false;
            }

            var card = new BankCard(Gate.Type) { Token = token, CardType = type, CardMask = mask, IsSaveable = false };
            if (!await PaymentModule.Instance.AddBankCard(card))
            {
                return false;
            }

            PaymentMethod.CardId = card.BankCardId;
            return await Gate.Pay();
        }
    }
}
