/*
 * Declares what a loyalty module front end must provide on top of the general module front-end
 * contract. This covers validation screens for pay-with-points, bonus, discount and present cards,
 * a sum-input screen, the present screen, showing a digital card code, refreshing the points text,
 * and a two-screen back step after a present is taken.
 */
using SyveTor.Content.Actions;
using SyveTor.Core.Modules;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty
{
    public interface ILoyaltyFrontend : IModuleFrontend

    {
        void ShowPayWithPointsCardValidationScreen(PayWithPointsCard payWithPointsCard, string sumString, string qrCodeString);
        void ShowPresentScreen(Present present);
        void ShowPresentValidationScreen(ShowCardAction action);
        void ShowSumInputScreen(ShowCardAction action);
        void ShowBonusCardValidationScreen(string sumString, string qrString, string qrHintText);
        void ShowDiscountCardValidationScreen(string textToShowOnValidationScreen, string discountCardNumberString, string qrString);
        void ShowDigitalLoyaltyCardCode(string code);
        void UpdatePoints(string points);
        void GoBackTwoScreensAfterGotPresentWhenMultibrand();
    }
}
