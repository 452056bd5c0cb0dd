/*
 * Offer button whose click passes it to the offer controller, which places a call to its action
 * text.
 */
using System;
using SyveTor.Core.Modules;

namespace SyveTor.Offer.Model
{
    [Serializable]
    public class OfferButtonCall : OfferButton
    {
        public OfferButtonCall(string text, string actionText) : base(text, actionText)
        {
        }

        public override void OnClicked()
        {
            BaseModule<OfferModule, OfferModel>.Instance.Controller.MakeCall(this);
        }
    }
}
