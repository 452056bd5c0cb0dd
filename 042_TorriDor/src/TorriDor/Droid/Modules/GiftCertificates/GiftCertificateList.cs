/*
 * Shows gift certificates as one-line entries in the shared chooser, with the module's current
 * selection preset. Each entry is labelled by its formatted number and has a delete button that
 * removes it through the module.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using SyveTor.GiftCertificates;
using SyveTor.GiftCertificates.Model;
using TorriDor.Droid.Screens.Viewhelpers;

namespace TorriDor.Droid.Modules.GiftCertificates
{
	public class GiftCertificateList : AbstactListChooser<GiftCertificate>
	{
		public GiftCertificateList(Context context) : base(context, TextItemStyle.OneLines)
		{
			CurrentMethod = GiftCertificatesModule.Instance.GetCurrentSelectedGiftCertificate();
		}

		protected override void SetupMethodText(TextView paymentText, GiftCertificate method)
		{
			paymentText.Text = method.FormattedNumber;
		}

		protected override void SetupDeleteButton(ImageView deleteButton, GiftCertificate method)
		{
			// The lambda captures this row's certificate, so each button deletes only its own
			// entry.
			deleteButton.Click += (object sender, System.EventArgs args) =>
			{
				GiftCertificatesModule.Instance.DeleteGiftCertificate(method);
			};
		}
	}
}
