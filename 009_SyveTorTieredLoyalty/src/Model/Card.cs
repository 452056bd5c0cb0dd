/*
 * Models a loyalty card with ordered levels, built from a content XML element. Create reads the
 * card attributes. Classic cards get their level list parsed and sorted by Order. V2 cards skip
 * levels, and on Android they are dropped while V2 is off in the module's model. A click on the
 * card doesn't open it; the click is passed on to another card found among all content cards.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SyveTor.Content.Model;
using SyveTor.Core.Tasks;
using System;
using SyveTor.Content;
using SyveTor.Core.Modules;
using SyveTor.Texts;
using SyveTor.TieredLoyalty.Model;
using SyveTor.Core;
using System.Linq;

namespace SyveTor.TieredLoyalty.Model
{
    /// <summary>
    /// Sorting compares levels by Order. The same instance compares equal, and a null other counts
    /// as lower than any level.
    /// </summary>
    [Serializable]
    public sealed class Level : IComparable<Level>
    {
        public int Id { get; set; }

        public int RequiredValue { get; set; }

        public int Order { get; set; }

        public String Name { get; set; }
        String _reward;

        public String Reward { set { this._reward = value; } }

        public int CompareTo(Level other)
        {
            if (this == other) return 0;
            if (other == null) return 1;

            return Order.CompareTo(other.Order);
        }
    }

    [Serializable]
    public class TieredLoyaltyCard : Card
    {
        /// <summary>
        /// ParseLevels fills this list for classic cards, sorted ascending by Order; V2 cards leave
        /// it empty.
        /// </summary>
        public List<Level> Levels { get; } = new List<Level>();

        public bool IsTieredLoyaltyV2Card;


        public TieredLoyaltyCard(Int32 id, long version, String previewText, int sectionId, long priority, bool isTieredLoyaltyV2Card) : base(id, version, previewText, sectionId, priority, null, null)
        {
            IsTieredLoyaltyV2Card = isTieredLoyaltyV2Card;
        }

        /// <summary>
        /// Returns null only for a V2 card on Android while the module's model has V2 off, so the
        /// flag set by ProceedWithPartnerInfoResponse before parsing decides the outcome. For
        /// example, Android with IsTieredLoyaltyV2Enabled false gives null, while any other
        /// platform keeps the card.
        /// </summary>
        public static TieredLoyaltyCard Create(XElement element, bool isTieredLoyaltyV2Card)
        {
            TieredLoyaltyCard card = new TieredLoyaltyCard(
                Convert.ToInt32(element.GetAttributeValue("card-id")),
                long.Parse(element.GetAttributeValue("version")),
                element.GetCData("previewtext"),
                Convert.ToInt32(element.GetAttributeValue("section-id")),
                Convert.ToInt32(element.GetAttributeValueTag("priority")),
                isTieredLoyaltyV2Card);

            if (isTieredLoyaltyV2Card == true)
            {
                var TieredLoyaltyModel = TieredLoyaltyModule.Instance.Model;

                if (Engine.Instance.Platform.PlatformNumber == Core.PlatformType.Android && TieredLoyaltyModel.IsTieredLoyaltyV2Enabled != true)
                {
                    return null;
                }

                return card;
            }
            else
            {
                ParseLevels(card, element);
                return card;
            }
        }

        /// <summary>
        /// Replaces any existing levels with those under levels/level and sorts them by Order,
        /// which GetCurrentLevelIndex relies on to give a rank.
        /// </summary>
        private static void ParseLevels(TieredLoyaltyCard card, XElement rootElement)
        {
            card.Levels.Clear();
            foreach (XElement dataElement in rootElement.GetElementsList("levels", "level"))
            {
                var level = new Level();
                level.Id = Convert.ToInt32(dataElement.GetAttributeValue("level-id"));
                level.RequiredValue = Convert.ToInt32(dataElement.GetAttributeValue("required-value"));                
                level.Order = Convert.ToInt32(dataElement.GetAttributeValue("order"));
                level.Name = dataElement.GetCData("name");
                level.Reward = dataElement.GetCData("reward");
                card.Levels.Add(level);
            }
            card.Levels.Sort();
        }

        /// <summary>
        /// These two strings are the same two types that UpdateCard accepts.
        /// </summary>
        public override string GetCardTypeString()
        {
            if (IsTieredLoyaltyV2Card == false)
            {
                return "tiered-loyalty-card";
            }
            else
            {
                return "tiered-loyalty-v2-card";
            }
        }

        /// <summary>
        /// The card doesn't open itself. A V2 card passes the click to the content card whose Id
        /// equals the current tier's CouponId. A classic card passes it to the first card whose
        /// preview text equals the localized description. Nothing happens when no target is found.
        /// </summary>
        public override void OnClicked()
        {
            if (this.IsTieredLoyaltyV2Card == true)
            {
                // looks up the current tier
                var currentTier = TieredLoyaltyModule.Instance.GetCurrentTier();
                if (currentTier == null) return;
                var cardByCurrentTier = ContentModule.Instance.GetAllCards().FirstOrDefault(card => card.Id == currentTier.CouponId);
                if (cardByCurrentTier == null) return;
                cardByCurrentTier.OnClicked();
                
            }
            else
            {
                var tieredLoyaltyFlagDescription = I18N.TIERED_LOYALTY_DESCRIPTION;

                // A blank description skips the lookup, so a card with empty preview text is never
                // matched.
                if (!String.IsNullOrWhiteSpace(tieredLoyaltyFlagDescription))
                {
                    ContentModule.Instance.GetAllCards().FirstOrDefault(c => c.PreviewText == tieredLoyaltyFlagDescription)?.OnClicked();
                }
            }
        }
    }
}
