/*
 * Wraps a list of presents into one card whose base fields are copied from the first present. The
 * constructor marks every present as a subscription item. Clicking forwards the present with the
 * earliest use-interval end timestamp to the loyalty controller. Request writing hands off to each
 * present in turn.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SyveTor.Content.Actions;
using SyveTor.Content.Model;
using SyveTor.Core.Logger;

namespace SyveTor.Loyalty.Model
{
    [System.Serializable]
    public class SubscriptionCard : Card
    {
        public List<Present> Presents { get; set; }
        public string Uuid { get; set; }

        /// <summary>
        /// Presents must be non-empty, with a non-null first element that has a PreviewImage. The
        /// card id is int.MaxValue minus the first present's id, so a first id of 5 gives
        /// 2147483642.
        /// </summary>
        public SubscriptionCard(List<Present> presents) : base(int.MaxValue - presents.FirstOrDefault().Id,
            presents.FirstOrDefault().Version,
            presents.FirstOrDefault().PreviewText,
            presents.FirstOrDefault().SectionId,
            presents.FirstOrDefault().Priority,
            presents.FirstOrDefault().PreviewImage.ImageUrl,
            presents.FirstOrDefault().ShortDescription)
        {
            // Uuid takes the first present's preview text, the same value passed to the base as
            // the preview text.
            Uuid = presents.FirstOrDefault().PreviewText;
            Presents = presents;

            foreach (var present in Presents)
            {
                present.IsSubscriptionItem = true;
            }
        }

        /// <summary>
        /// Returns true when every present is expired, and also for an empty list.
        /// </summary>
        public bool IsExpiredAllPresents()
        {
            return Presents.All(arg => arg.IsExpiredForBbcPresent());
        }

        public override string ToString()
        {
            return "SubscriptionCard: " + Id + " " + GetCardTypeString();
        }

        public override string GetCardTypeString()
        {
            return "SubscriptionCard";
        }

        public override void OnClicked()
        {
            // Sorting ascending by end timestamp picks the smallest one; the result is null only
            // when Presents is empty.
            var presentWithMinPresentEnableInterval = Presents.OrderBy(presentItem => presentItem.PresentUseConditionEnableIntervalEndTimestamp).FirstOrDefault();

            if (presentWithMinPresentEnableInterval != null)
            {
                LoyaltyModule.Instance.Controller.OnClickedGetPresentOnPresentScreen(presentWithMinPresentEnableInterval);
            }
            else
            {
                LpLogger.LOG_D("подарки кончились в SubCards");
            }
        }

        public override void WriteInRequest(XmlWriter writer)
        {
            // A null list writes nothing to the request.
            if (Presents == null)
            {
                return;
            }

            foreach (var present in Presents)
            {
                present.WriteInRequest(writer);
            }
        }
        /// <summary>
        /// Mixes version, id, preview text and present count with factor 397. Unchecked lets the
        /// multiplications wrap instead of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Version.GetHashCode();
                hashCode = (hashCode * 397) ^ Id;
                hashCode = (hashCode * 397) ^ (PreviewText != null ? PreviewText.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Presents != null ? Presents.Count : 0);
                return hashCode;
            }
        }
    }
}
