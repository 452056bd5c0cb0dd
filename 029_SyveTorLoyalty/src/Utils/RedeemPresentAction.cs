/*
 * Keeps the button kind in the inherited Flag and sends a click either to the loyalty controller's
 * redeem handler with this action's Id, or to an engine sync and then the main screen.
 */
using SyveTor.Core.Utils;
using SyveTor.Core.Modules;

namespace SyveTor.Loyalty.Utils
{
    public class RedeemPresentAction : CommonAction
    {
        public enum ActionButtonType
        {
            RedeemPresent,
            ToMainScreen,
        }

        public ActionButtonType ActionButton
        {
            // Flag true means RedeemPresent and false means ToMainScreen, and the setter writes
            // back the same mapping.
            get => Flag ? ActionButtonType.RedeemPresent : ActionButtonType.ToMainScreen;
            set => Flag = value == ActionButtonType.RedeemPresent ? true : false;
        }

        public RedeemPresentAction() : base() { }

        public RedeemPresentAction(BundleAction bundleAction) : base(bundleAction) { }

        public void OnButtonClick()
        {
            if (ActionButton == ActionButtonType.RedeemPresent)
            {
                BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.OnClickedProceedButtonOnRedeemMessageBoxOnPresentScreen(Id);
            }
            else
            {
                // Sync is called before ShowMainScreen, so the main screen opens only after the
                // sync call returns.
                Core.Engine.Instance.Sync();
                BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.ShowMainScreen();
            }
        }
    }
}
