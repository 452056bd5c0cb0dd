/*
 * Offer module controller that shows offer screens and carries out offer button actions: opening
 * URLs with an optional personal token, placing calls, and showing the subscription limit message,
 * all through frontend and base controller helpers.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Offer.Model;
using SyveTor.OpenUrl;
using SyveTor.Texts;

namespace SyveTor.Offer
{
    [Analytics]
    public class OfferController : BaseModuleController<OfferModule, OfferModel, IOfferFrontend>
    {
        public OfferController(IOfferFrontend frontend) : base(frontend)
        {
        }

        /// <summary>
        /// Runs synchronously and only asks the frontend to show the card's offer screen.
        /// </summary>
        public void OnClickedAsync(OfferCard offerCard)
        {
            Frontend.ShowOfferScreen(offerCard);
        }

        public async Task OpenUrlFromOffer(OfferButtonOpenUrl offerButtonOpenUrl)
        {
            if (!string.IsNullOrEmpty(offerButtonOpenUrl.SecureTokenType))
            {
                ShowLoadingIndicator(I18N.PLEASE_WAIT);
                if (OpenUrlModule.Instance == null) {
                    throw new NotImplementedException("You must add OpenUrl Module to Engine");
                }
                // The loading indicator stays up while this token request is awaited.
                var personalToken = await OpenUrlModule.Instance.GetPersonalUrlToken(offerButtonOpenUrl.SecureTokenType);
                HideLoadingIndicator();
                if (personalToken.Ok)
                {
                    // ActionText serves as a format string with the token as {0}; a template
                    // ending in t={0} with token abc opens a URL ending in t=abc.
                    var formattedActionText = string.Format(offerButtonOpenUrl.ActionText, personalToken.Token);
                    OpenUrl(formattedActionText, offerButtonOpenUrl.OpenInFullBrower);
                }
                else
                {
                    // A failed token request shows the unavailable message and opens nothing.
                    CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                }
            } else
            {
                OpenUrl(offerButtonOpenUrl.ActionText, offerButtonOpenUrl.OpenInFullBrower);
            }
        }

        public void MakeCall(OfferButtonCall offerButtonCall)
        {
            base.MakeCall(offerButtonCall.ActionText);
        }

        public void CreateIsNotActiveSunscriptionMessage()
        {
            base.CreateOneButtonMessage(I18N.IS_SUBSCRIPTION_LIMIT_MESSAGE, I18N.OK, () => { BaseModule<OfferModule, OfferModel>.Instance.Controller.ShowMainScreen(); });
        }
    }
}
