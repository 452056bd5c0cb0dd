using System;
using System.Threading.Tasks;
using Android.OS;
using SyveTor.Content.Actions;
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Loyalty;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.ViewHelpers;

namespace TorriDor.Droid.Loyalty
{
    /// <summary>
    /// The sum of a purchase for a bonus or pay-with-points card; the loyalty controller checks it
    /// and shows the card's code.
    /// </summary>
    public class LoyaltyCardSumInputFragment : InputDigitsFragment
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.SumInputScreen;

        public static LoyaltyCardSumInputFragment NewInstance(Bundle arguments)
        {
            return new LoyaltyCardSumInputFragment { Arguments = arguments };
        }

        protected override void MainButtonClick(object sender, EventArgs eventArgs)
        {
            var card = new ShowCardAction(Action.BundleAction).Card;
            var sum = Code;
            Task.Run(() => BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.OnClickedNextButtonOnSumInputScreen(sum, card));
        }
    }
}
