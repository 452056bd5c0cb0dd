using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using SyveTor.Content.Actions;
using SyveTor.Content.Model;
using SyveTor.Core.Modules;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Loyalty.Viewhelpers;
using TorriDor.Droid.Screens;
using Utils.Customdrawables;

namespace TorriDor.Droid.Loyalty
{
    /// <summary>
    /// The loyalty screens: a card opens on the card screen (CardActivity), its code is shown there
    /// as a QR code drawn with ZXing.Net, and a purchase's sum is entered on the sum input screen.
    /// </summary>
    public class LoyaltyFrontend : AppFrontend, ILoyaltyFrontend
    {
        /// <summary>
        /// The pixels a module of the QR code is drawn wide.
        /// </summary>
        private const int QrCodeScale = 8;

        private static LoyaltyController Controller => BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller;

        public void ShowPayWithPointsCardValidationScreen(PayWithPointsCard payWithPointsCard, string sumString, string qrCodeString)
        {
            ShowQrCodeCardValidationScreen(payWithPointsCard, qrCodeString, HintText(payWithPointsCard.QRCodeScreenText, sumString), QrCodeType.QrCode, null);
        }

        public void ShowPresentScreen(Present present) => ShowCardScreen(present);

        /// <summary>
        /// The present is validated (its price taken from the points) and its code shown on a new
        /// card screen; the present screen closes once the controller has handed it here.
        /// </summary>
        public void ShowPresentValidationScreen(ShowCardAction action)
        {
            var present = (Present) action.Card;
            Task.Run(async () =>
            {
                var validation = await Controller.ValidatePresent(present);
                if (validation != null)
                {
                    ShowQrCodeCardValidationScreen(present, validation.QrCodeString, validation.QrCodeHint, validation.QrCodeType, validation.DigitalValidationCode);
                }
            });
        }

        public void ShowSumInputScreen(ShowCardAction action)
        {
            Context.StartIntentInRootActivity(activity =>
                LoyaltyCardSumInputFragment.NewInstance(action.ToBundle()).ShowInContainerActivity(activity));
        }

        public void ShowBonusCardValidationScreen(string sumString, string qrString, string qrHintText)
        {
            var bonusCard = BaseModule<LoyaltyModule, LoyaltyModel>.Instance.BonusCard;
            ShowQrCodeCardValidationScreen(bonusCard, qrString, HintText(bonusCard.TextToShowOnValidationScreen, sumString, qrHintText), QrCodeType.QrCode, null);
        }

        public void ShowDiscountCardValidationScreen(string textToShowOnValidationScreen, string discountCardNumberString, string qrString)
        {
            var discountCard = BaseModule<LoyaltyModule, LoyaltyModel>.Instance.DiscountCard;
            ShowQrCodeCardValidationScreen(discountCard, qrString, HintText(textToShowOnValidationScreen, discountCardNumberString), QrCodeType.QrCode, null);
        }

        public void ShowDigitalLoyaltyCardCode(string code)
        {
            RunOnUiThread(() => (Context as CardActivity)?.ShowDigitalCodeContainer(code));
        }

        /// <summary>
        /// The card screen on top shows the points at once; the main screen shows its content again
        /// now, or when it comes back on the screen.
        /// </summary>
        public void UpdatePoints(string points)
        {
            RunOnUiThread(() =>
            {
                (Context as IPointsUpdatable)?.UpdatePoints(points);
                if (Context is RootActivity root)
                {
                    root.Handler.SendMessage(new Message { Arg1 = BaseActivity.UpdateMainScreenMessage });
                }
                else
                {
                    RootActivity.PendingActions.Enqueue(activity => activity.Handler.SendMessage(new Message { Arg1 = BaseActivity.UpdateMainScreenMessage }));
                }
            });
        }

        public void GoBackTwoScreensAfterGotPresentWhenMultibrand()
        {
            RunOnUiThread(() =>
            {
                (Context as Android.App.Activity)?.OnBackPressed();
                (Context as Android.App.Activity)?.OnBackPressed();
            });
        }

        /// <summary>
        /// Opens the card's screen and shows the code there, drawn as a QR code.
        /// </summary>
        public void ShowQrCodeCardValidationScreen(Card card, string qrString, string hintText, QrCodeType qrCodeType, string digitalValidationCode)
        {
            var qrCode = qrString.GenerateBitMatrix(QrCodeScale).ConvertBitMatrixToByteArray();
            RunOnUiThread(() =>
            {
                Context.StartActivity(CardIntent(card));
                (Context as CardActivity)?.ShowQrCode(qrCode, qrString, card, hintText, qrCodeType, digitalValidationCode);
            });
        }

        private void ShowCardScreen(Card card)
        {
            RunOnUiThread(() => Context.StartActivity(CardIntent(card)));
        }

        private Intent CardIntent(Card card)
        {
            var intent = new Intent(Context, typeof(CardActivity));
            intent.PutExtra(CardActivity.CardId, card.Id);
            return intent;
        }

        private static string HintText(params string[] texts)
        {
            return string.Join("\n", texts.Where(text => !string.IsNullOrEmpty(text)).Distinct());
        }
    }
}
