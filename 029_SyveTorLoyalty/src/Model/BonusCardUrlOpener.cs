/*
 * Opens a bonus card link in the backend's browser, with the card's QR code put into a URL
 * template.
 */
using SyveTor.Core;

namespace SyveTor.Loyalty.Model
{
    public sealed class BonusCardUrlOpener
    {
        private readonly string _url;
        private readonly bool _fullBrowser;
        
        public BonusCardUrlOpener(string url, bool fullBrowser)
        {
            _url = url;
            _fullBrowser = fullBrowser;
        }

        public void OpenUrl(string qrCode)
        {
            // Replaces every occurrence of the placeholder; a template without it opens unchanged.
            string link = _url.Replace("$qr_code_bonus_card", qrCode);

            LpBackend.Instance.OpenUrl(link, _fullBrowser, -1, false, null);
        }
    }
}
