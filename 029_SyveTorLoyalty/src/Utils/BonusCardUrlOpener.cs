/*
 * Defers a URL holding the bonus-card QR placeholder: IsHandleOpenUrl claims it only while the
 * loyalty module has a bonus card, storing it with its browser flag, and OpenUrl later substitutes
 * the QR code and opens it through the controller; Reset clears that state.
 */
using SyveTor.Core.Modules;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
	sealed class BonusCardUrlOpener
	{
		string _url;
		bool _fullBrowser;
		bool _handled;

		public bool IsHandled => !string.IsNullOrWhiteSpace(_url) && _handled;

		public void Reset()
		{
			_fullBrowser = false;
			_url = "";
			_handled = false;
		}

		public bool IsHandleOpenUrl(string url, bool fullBrowser)
		{
			BonusCard bonusCard = LoyaltyModule.Instance.BonusCard;
			if (url.Contains("$qr_code_bonus_card") && bonusCard != null)
			{
				_handled = true;
				_url = url;
				_fullBrowser = fullBrowser;
				
				return true;
			}

			return false;
		}

		public void OpenUrl(string qrCode)
		{
			string urlToOpen = _url.Replace("$qr_code_bonus_card", qrCode);
			LoyaltyModule.Instance.Controller.OpenUrl(urlToOpen, _fullBrowser);
		}
	}
}
