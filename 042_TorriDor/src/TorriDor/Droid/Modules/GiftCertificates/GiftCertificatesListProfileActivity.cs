/*
 * Profile screen listing the user's gift certificates. It plugs gift-certificate specifics into
 * the generic methods activity: the GiftCertificateList chooser, the module's certificate list as
 * data, the header text, and the image and texts for the empty state. Tapping add hands control to
 * the module.
 */
using Android.App;
using Android.Content.PM;
using SyveTor.GiftCertificates;
using SyveTor.GiftCertificates.Model;
using TorriDor.Droid.Screens;
using TorriDor.Droid.Screens.Viewhelpers;
using System.Collections.Generic;

namespace TorriDor.Droid.Modules.GiftCertificates
{
	[Activity(Theme = "@style/SyveTorTheme.BaseNoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
	public class GiftCertificatesListProfileActivity : AbstactMethodsActivity<GiftCertificate>
	{
		protected override AbstactListChooser<GiftCertificate> InitChooser()
		{
			// The activity passes itself as the Context, so the list's views are tied to this
			// screen.
			return new GiftCertificateList(this);
		}

		protected override string ActivityTitle
		{
			get
			{
				return SyveTor.GiftCertificates.Utils.GiftCertificatesTexts.GIFT_CARDS_HEADER;
			}
		}

		protected override IList<GiftCertificate> MethodsList
		{
			get
			{
				return SyveTor.GiftCertificates.GiftCertificatesModule.Instance.GiftCertificates;
			}
		}

		protected override int EmptyImageResource => Resource.Drawable.img_empty_gift_certificates;

		protected override string EmptyTitleText => SyveTor.GiftCertificates.Utils.GiftCertificatesTexts.NO_GIFT_CARDS_HEADER;

		/// <summary>
		/// This is the same hint the add-code fragment passes as its keyboard parameter.
		/// </summary>
		protected override string EmptyDescriptionText => SyveTor.GiftCertificates.Utils.GiftCertificatesTexts.NO_GIFT_CARDS_HINT;

		protected override void OnClickAddNewMethod()
		{
			// No result or navigation is set here. What follows the tap is left entirely to the
			// module.
			GiftCertificatesModule.Instance.OnClickedAddNewGiftCertificate();
		}
	}
}
