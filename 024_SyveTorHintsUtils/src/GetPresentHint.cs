/*
 * Decides whether the "how to get a present" hint should appear for one card. The constructor ties
 * the message to the first hint of type PresentScreenHowToGetPresent. ShowHint then runs a chain
 * of checks, and any one of them can return false before the final true.
 */
using System.Linq;
using SyveTor.Content;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Utils;
using SyveTor.Hints.Model;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;

namespace SyveTor.Hints.Utils
{
    public class GetPresentHint : HintMessage
    {
        public int CardId { get; set; }

        /// <summary>
        /// When no hint of that type exists, FirstOrDefault passes null to the base constructor.
        /// </summary>
        public GetPresentHint(int cardId) : base(
            HintsModule.Instance.Hints.FirstOrDefault(hint1 =>
                hint1.Type == HintType.PresentScreenHowToGetPresent))
        {
            CardId = cardId;
        }

        public override bool ShowHint()
        {
            var howManyMillisecodnsFromHintShown = LpDateTime.DateTimeTotalMillis(LpDateTime.Now)
                                                   - HintsModule.Instance.Model.HintGetPresentComixShownTimestamp;

            // The as cast gives null when the card is not a Present, and the null check below then
            // hides the hint.
            var present = ContentModule.Instance.GetCard(CardId) as Present;

            if (Engine.Instance.IsFeatureActive("hide_points_everywhere"))
            {
                return false;
            }

            if (!Engine.Instance.IsFeatureActive("show-restaurant-business-hints"))
            {
                return false;
            }

            if(present == null)
            {
                return false;
            }

            if(LoyaltyModule.Instance.HasValidatedPresent)
            {
                return false;
            }

            if (!present.CanUseNow())
            {
                return false;
            }

            // With 40 points and a price of 50 points, the hint stays hidden.
            if(LoyaltyModule.Instance.GetPointsAmount() < present.GetPriceInPoints())
            {
                return false;
            }

            // A true result here also suppresses the hint.
            if (LoyaltyModule.Instance.EnsureShowCantGetPresentNow(CardId))
            {
                return false;
            }

            return true;
        }
    }
}
