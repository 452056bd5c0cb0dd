/*
 * Opens the promo code entry screens by starting the root activity and showing a fragment in its
 * container once it is available, and passes text field errors on to the current activity.
 */
using SyveTor.PromoCode;
using SyveTor.PromoCode.Actions;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.PromoCode
{
	public class PromoCodeFrontend : AppFrontend, IPromoCodeFrontend
	{
        public void ShowEnterReferralPromocodeScreen(PromoCodeAction screenAction)
        {
            Context.StartIntentInRootActivity(
                activity =>
                {
                    // Positionally this is isSubFragment false and isSheetFragment true, whereas
                    // the plain promo code screen below is shown as a sub fragment.
                    EnterReferralPromocodeFragment.NewInstance().ShowInContainerActivity(activity, false, true);
                });
        }

        public void ShowEnterPromocodeScreen(PromoCodeAction screenAction)
        {
            Context.StartIntentInRootActivity(
                activity =>
                {
                    EnterPromocodeFragment.NewInstance().ShowInContainerActivity(activity, isSubFragment: true, isSheetFragment: true);
                });
        }


        /// <summary>
        /// Does nothing when Context is not a BaseActivity.
        /// </summary>
        public void SetTextFieldError(string alertMessage)
        {
            (Context as BaseActivity)?.OnEditTextError(alertMessage);
        }
    }
}
