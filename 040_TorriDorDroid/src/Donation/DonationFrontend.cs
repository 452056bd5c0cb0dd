using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Core.Utils;
using SyveTor.Donation;
using SyveTor.Donation.Model;
using SyveTor.Partner.Utils;
using SyveTor.Payment;
using SyveTor.Core.Texts;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Donation
{
    public class DonationFrontend : AppFrontend, IDonationFrontend
    {
        /// <summary>
        /// Pays the donation with the method chosen for it: a new card is added on the gate's page
        /// first, and the card added pays it (DonationPaymentObject.OnBankCardAdded).
        /// </summary>
        internal static async Task Pay()
        {
            if (PaymentModule.Instance.Controller.EnsureCardAdded())
            {
                await PaymentModule.Instance.PaymentIntent.Pay();
            }
        }

        /// <summary>
        /// A selection message: the card's purpose text and suggested sum over its purposes. The
        /// chosen purpose with that sum goes to the payment module, which starts the payment.
        /// </summary>
        public void ShowDonationSelectionMessage(DonationCard card)
        {
            var purposes = card.PaymentPurposes.Select(purpose => (ILpSelectable)new PlainSelectorOption(purpose.Id, purpose.Text)).ToList();
            var text = card.PaymentPurposeText + "\n" + I18N.DONATION_TOTAL + " " + Formatter.FormatAmount(card.PaymentPriceSuggest);
            Engine.Instance.MessageCenter.Add(new PlainSelectorMessage(text, purposes, async purposeId =>
            {
                if (purposeId < 0)
                {
                    return;
                }

                PaymentModule.Instance.InitPaymentIntent(new DonationPaymentObject(card.Id, purposeId) { Total = card.PaymentPriceSuggest });
                if (await PaymentModule.Instance.GetGateSettings())
                {
                    PaymentModule.Instance.Controller?.ShowPaymentMethodsScreen();
                }
            }));
        }
    }
}
