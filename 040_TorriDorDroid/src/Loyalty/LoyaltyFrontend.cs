using Android.OS;
using SyveTor.Content.Actions;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Loyalty
{
    public class LoyaltyFrontend : AppFrontend, ILoyaltyFrontend
    {
        public void ShowPayWithPointsCardValidationScreen(PayWithPointsCard payWithPointsCard, string sumString, string qrCodeString) => NotInApp(nameof(ShowPayWithPointsCardValidationScreen));

        public void ShowPresentScreen(Present present) => NotInApp(nameof(ShowPresentScreen));

        public void ShowPresentValidationScreen(ShowCardAction action) => NotInApp(nameof(ShowPresentValidationScreen));

        public void ShowSumInputScreen(ShowCardAction action) => NotInApp(nameof(ShowSumInputScreen));

        public void ShowBonusCardValidationScreen(string sumString, string qrString, string qrHintText) => NotInApp(nameof(ShowBonusCardValidationScreen));

        public void ShowDiscountCardValidationScreen(string textToShowOnValidationScreen, string discountCardNumberString, string qrString) => NotInApp(nameof(ShowDiscountCardValidationScreen));

        public void ShowDigitalLoyaltyCardCode(string code) => NotInApp(nameof(ShowDigitalLoyaltyCardCode));

        /// <summary>
        /// The points show on the main screen's cards, so the main screen shows its content again.
        /// </summary>
        public void UpdatePoints(string points)
        {
            (Context as BaseActivity)?.Handler.SendMessage(new Message { Arg1 = BaseActivity.UpdateMainScreenMessage });
        }

        public void GoBackTwoScreensAfterGotPresentWhenMultibrand()
        {
            RunOnUiThread(() =>
            {
                (Context as Android.App.Activity)?.OnBackPressed();
                (Context as Android.App.Activity)?.OnBackPressed();
            });
        }
    }
}
