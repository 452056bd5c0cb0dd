/*
 * Dialog for picking a gift certificate. It fills a radio group from the module's list and adds an
 * add-new-card entry. Both kinds of click are passed to GiftCertificatesModule before the dialog
 * closes.
 */
using Android.Content;
using Android.Views;
using SyveTor.GiftCertificates;
using SyveTor.GiftCertificates.Model;
using SyveTor.GiftCertificates.Utils;
using TorriDor.Droid.Customviews;
using TorriDor.Droid.Messages;

namespace TorriDor.Droid.Modules.GiftCertificates
{
	public class GiftCertificateListFragment : AbstactChooserDialogFragment
	{
		public static GiftCertificateListFragment NewInstance()
		{
			return new GiftCertificateListFragment();
		}

		protected override string TitleDialog
		{
			get
			{
                return GiftCertificatesTexts.SELECT_GIFT_CARD;
			}
		}

		protected override void InitList(Context inflaterContext, CustomRadioGroup radioGroup)
		{
			var giftCertificateView = new GiftCertificateList(inflaterContext);
			giftCertificateView.SetupRadioButtons(radioGroup, GiftCertificatesModule.Instance.GiftCertificates);
			// If RootLayout is not a ViewGroup, the cast gives null.
			giftCertificateView.InflateAddNewCard(RootLayout as ViewGroup);
			giftCertificateView.ClickAddNewCard += () =>
			{
				GiftCertificatesModule.Instance.OnClickedAddNewGiftCertificate();
				// The module is told first, then the dialog closes, so the request is never lost
				// to the dismissal.
				Dismiss();
			};
			giftCertificateView.SelectedPaymentMethod += certificate =>
			{
				GiftCertificatesModule.Instance.SelectGiftCertificate(certificate);
				// The selection is stored in the module rather than returned, so any screen
				// reading the module's current certificate sees it.
				Dismiss();
			};
		}
	}
}
