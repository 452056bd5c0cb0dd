using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Payment.Model;
using SyveTor.Texts;

namespace SyveTor.Payment.Gates
{
    /// <summary>
    /// A payment gate: adds cards and pays through the gate's web pages. The enroll settings
    /// reply fills Url, RedirectUrl and TransactionId; the flows wait on GatePayHandler while a
    /// page is open.
    /// </summary>
    public abstract class BaseGate
    {
        /// <summary>
        /// How a page load in the payment web view is handled: Success ends the page with an
        /// outcome, Cancelation ends it as cancelled, Default lets it go on.
        /// </summary>
        public enum HandleState
        {
            Default,
            Success,
            Cancelation
        }

        public GateType Type { get; }

        public virtual bool IsSupportAddCard => true;

        public virtual bool IsRequiredSalesOutletId => false;

        public string Url { get; set; }

        public string RedirectUrl { get; set; }

        public string TransactionId { get; set; }

        protected GatePayHandler GatePayHandler { get; private set; }

        protected BaseGate(GateType type)
        {
            Type = type;
        }

        internal abstract HandleState WillRedirectBeHandled(string url, string html);

        internal abstract Task OnAddCard(bool isSbpCard);

        internal abstract Task<bool> Pay(IErrorPaymentCallback errorPaymentCallback = null);

        /// <summary>
        /// Clears what a gate keeps of the payment under way once the flow stops.
        /// </summary>
        protected abstract void ResetPaymentState();

        protected void InitPayHandler()
        {
            GatePayHandler = new GatePayHandler();
        }

        /// <summary>
        /// A handled redirect: the waiting flow goes on and reads the outcome that
        /// WillRedirectBeHandled kept.
        /// </summary>
        internal virtual Task OnRedirect(string url, string html)
        {
            GatePayHandler?.Release();
            return Task.CompletedTask;
        }

        internal void OnCancel()
        {
            GatePayHandler?.Cancel();
        }

        /// <summary>
        /// Ends the flow: a flow still waiting on the page sees it as cancelled.
        /// </summary>
        public void StopPay()
        {
            GatePayHandler?.Cancel();
            ResetPaymentState();
        }

        /// <summary>
        /// Card data typed in the app's own card form; gates that take cards only on their web
        /// pages do not use it.
        /// </summary>
        internal virtual Task OnCardInput(string number, string month, string year, string cvv, BankCardType cardType)
        {
            LpLogger.LOG_W($"Gate {Type} takes no card input in the app");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Saves the card that the gate gave a token for, then selects it.
        /// </summary>
        protected async Task SaveCard(string token)
        {
            var card = new BankCard(Type) { Token = token, IsSaveable = true };
            if (await PaymentModule.Instance.AddBankCard(card))
            {
                await PaymentModule.Instance.GetCardsAndSelectNew();
            }
            else
            {
                PaymentModule.Instance.Controller.CreateOkMessage(I18N.PAYMENT_PROCESS_CARD_WAS_NOT_ADDED);
            }
        }
    }
}
