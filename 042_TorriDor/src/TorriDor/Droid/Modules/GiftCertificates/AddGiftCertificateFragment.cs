/*
 * Input fragment for entering a gift certificate code. Each keystroke goes through
 * GiftCertificatesModule to reformat the code, then the code is redrawn. The main button submits
 * the typed text and closes the host activity with an OK result only when the module accepts it.
 */
using System;
using Android.App;
using SyveTor.GiftCertificates;
using SyveTor.GiftCertificates.Utils;
using TorriDor.Droid.Base.ViewHelpers;

namespace TorriDor.Droid.Modules.GiftCertificates
{
	public class AddGiftCertificateFragment : InputCodeFragment
	{
		protected override int LayoutResourse => Resource.Layout.ActivityAddGiftCertificate;

		public static AddGiftCertificateFragment NewInstance()
		{
			return new AddGiftCertificateFragment { Arguments = GetKeyboardParams(GiftCertificatesTexts.ADD_NEW_GIFT_CARD_HEADER, GiftCertificatesTexts.NO_GIFT_CARDS_HINT) };
		}

		protected override void MainButtonClick(object sender, EventArgs eventArgs)
		{
			// If this returns false the activity stays open, so the user can correct the code.
			if (GiftCertificatesModule.Instance.AddNewGiftCertificate(InputView.Text))
			{
				Activity.SetResult(Result.Ok);
				Activity.Finish();
			}
		}

		protected override string HintParrtern
		{
			get
			{
				return "XXXX-XXXX-XXXX";
			}
		}

		protected override void TextChanged(string text, string symbol, bool delete)
		{
			// The module returns the new code built from the old one and the typed or deleted
			// symbol. It is printed right after, so the screen never lags the stored value.
			Code = GiftCertificatesModule.Instance.FormatCodeWithPattern(Code, symbol, delete);
			PrintCodeWithPattern();
		}
	}
}
