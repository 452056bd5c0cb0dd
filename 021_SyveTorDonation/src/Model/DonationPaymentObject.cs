/*
 * Describes a donation as a payment for the payment module. It carries the card id and the chosen
 * purpose id. It adds the purpose id and a bank-card source to the make-payment request and offers
 * only bank-card payment. Results go back through the donation controller, which hides its loading
 * indicator and, on failure, also shows the message. The purpose name and the button label are
 * looked up on demand, from the donation module's cached cards and from the payment module's
 * current intent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Modules;
using SyveTor.Partner.Utils;
using SyveTor.Payment;
using SyveTor.Payment.Gates;
using SyveTor.Payment.Model;
using SyveTor.Texts;
using Newtonsoft.Json.Linq;

namespace SyveTor.Donation.Model
{
    public class DonationPaymentObject : IPaymentObject
    {
        public int PaymentPurposeId { get; }
        public int CardId { get; }

        public DonationPaymentObject(int cardId, int paymentPurposeId)
        {
            CardId = cardId;
            PaymentPurposeId = paymentPurposeId;
        }

        /*  - Свойства  --------------------------------------------------------------------------*/
        public decimal Total    { get; set; }

        public string GetPurposeName()
        {
            // GetCard returns null for an id no longer cached; the purpose is then null as well.
            var purpose = BaseModule<DonationModule, DonationModel>.Instance.GetCard(CardId)?.PaymentPurposes
                .FirstOrDefault(pp => pp.Id == PaymentPurposeId);
            // Gives an empty string when either the card or the purpose is not found.
            return purpose == null ? "" : purpose.Text;
        }

        public PaymentPurposeType PaymentType => PaymentPurposeType.DONATE;

        public void AddMakePaymentRequest(JObject jObject)
        {
            // These keys join whatever the request object already holds, and JObject.Add throws if
            // a key with the same name is already present.
            jObject.Add("paymentPurposeId", PaymentPurposeId);
            jObject.Add("paymentSource", "BANK_CARD");
        }

        public List<PaymentMethodType> GetAvailablePaymentMethods()
        {
            return new List<PaymentMethodType> {PaymentMethodType.BANK_CARD};
        }

        public async Task OnMakePaymentCompleted()
        {
            // The null check means completion arriving without a controller does nothing and does
            // not throw.
            if(BaseModule<DonationModule, DonationModel>.Instance.Controller != null)
                BaseModule<DonationModule, DonationModel>.Instance.Controller.HideLoadingIndicator();
        }

        /// <summary>
        /// A donation has no checkout to pay from: the card just added pays it.
        /// </summary>
        public void OnBankCardAdded()
        {
            // The returned task is discarded, so Pay is started without being awaited here.
            _ = BaseModule<PaymentModule, PaymentModel>.Instance.PaymentIntent.Pay();
        }

        public void OnMakePaymentFailed(string message, bool wasLpConnectionProblemsMessageShown, IErrorPaymentCallback errorPaymentCallback = null, bool isPostponedMessageNeeded = false)
        {
            // The controller both hides its loading indicator and shows the failure message with
            // an OK button, and both steps are skipped when there is no controller.
            if(BaseModule<DonationModule, DonationModel>.Instance.Controller != null)
            {
                BaseModule<DonationModule, DonationModel>.Instance.Controller.HideLoadingIndicator();
                BaseModule<DonationModule, DonationModel>.Instance.Controller.CreateOkMessage(message, null);
            }
        }

        public string Name => I18N.DONATION_HEADER;
        public bool IsPayable => true;

        public string PaymentButtonName
        {
            get
            {
                // An offline payment method shows the order label. Any other method shows the
                // donate label followed by the formatted Total, so a Total left unset is shown as
                // zero.
                return BaseModule<PaymentModule, PaymentModel>.Instance.PaymentIntent.PaymentMethod
                    .IsOffline()
                    ? I18N.ORDER
                    : I18N.DONATE + " " + Formatter.FormatAmount(Total);
            }
        }

        public string SalesOutletId { get; }

        public async Task<(bool, bool)> OnPrePaymentActions()
        {
            // No pre-payment work is done, and the fixed pair (true, false) is returned straight
            // away.
            return (true, false);
        }
    }
}
