/*
 * Offer button that opens its action text as a URL through the offer controller.
 */
using System;
using SyveTor.Core.Modules;

namespace SyveTor.Offer.Model
{
    [Serializable]
    public class OfferButtonOpenUrl : OfferButton
    {
        public bool OpenInFullBrower;
        /// <summary>
        /// When non-empty, a personal token of this type is fetched and formatted into ActionText
        /// before the URL is opened.
        /// </summary>
        public string SecureTokenType;

        public OfferButtonOpenUrl(string text, string actionText, bool openInFullBrower, string secureTokenType) : base(text, actionText)
        {
            OpenInFullBrower = openInFullBrower;
            SecureTokenType = secureTokenType;
        }

        public override void OnClicked()
        {
            BaseModule<OfferModule, OfferModel>.Instance.Controller.OpenUrlFromOffer(this);
        }
    }
}
