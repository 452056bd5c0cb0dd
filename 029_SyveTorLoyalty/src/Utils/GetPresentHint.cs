/*
 * Sets up the display rules for the partner hint of type PresentClick on a given present. The
 * present is looked up by CardId when the rules are set up. The rules require that points are not
 * hidden, that the present exists, that no present has been validated yet, that it can be used
 * now, that the user has enough points, that the present info screen is open, and that the loyalty
 * module does not call for the "can't get present now" notice.
 */
using System;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Messages;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty.Utils
{
    public class GetPresentHint : HintMessage
    {
        public int CardId { set; get; }

        public GetPresentHint(int cardId) :
            base(Engine.Instance.Partner.Hints.FirstOrDefault(hint1 => hint1.Type == HintType.PresentClick))
        {
            CardId = cardId;
            // Unlike the other hints, the constructor sets up the rules itself, after CardId is
            // set, because the lookup below reads it; setting CardId later does not rebuild the
            // rules.
            SetupConditions();
        }

        public override void SetupConditions()
        {
            Func<Tuple<bool, string>> isPointsActive = () => 
                new Tuple<bool, string>(!Engine.Instance.Partner.IsFeatureActive("hide_points_everywhere"),  "Points are not available");
            
            var timeSinceLast = LpDateTime.DateTimeTotalMillis(LpDateTime.Now) - 
                                Engine.Instance.User.HintGetPresentComixShownTimestamp;
            
            // Looks the present up in the engine content once; the "as" cast yields null for a
            // card that is not a Present.
            var present = Engine.Instance.Content.GetCard(CardId) as Present;
            Func<Tuple<bool, string>> hasCards = () =>
                new Tuple<bool, string>(present != null, "No present found");
            
            Func<Tuple<bool, string>> hasValidatedPresent = () =>
                new Tuple<bool, string>(!Engine.Instance.User.HasValidatedPresent, "User has already validated present");
            
            Func<Tuple<bool, string>> canBeReceivedNow = () =>
                new Tuple<bool, string>(present.CanUseNow(), "Cannot use present now");
            
            Func<Tuple<bool, string>> hasEnoughPoints = () =>
                new Tuple<bool, string>(Engine.Instance.User.GetPointsAmount() >= present.GetPrice(), "Not enough points");
            
            // Asks the module each time the rule is checked, so a change in its answer takes
            // effect without rebuilding the rules.
            Func<Tuple<bool, string>> canGetPresentNow = () =>
                new Tuple<bool, string>(!LoyaltyModule.Instance.IsNeedToShowCantGetPresentNow(CardId), "Cannot get present now");

            Func<Tuple<bool, string>> isScreenOpened = CreateScreenCondition(ApplicationScreenType.PRESENT_INFO);

            SetExtraConditionsToCheckIfMessageCanBeShown(isPointsActive, hasCards, hasValidatedPresent,
                canBeReceivedNow, hasEnoughPoints, isScreenOpened, canGetPresentNow);
        }
    }
}
