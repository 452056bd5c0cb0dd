/*
 * Shared base for menu and gift positions. It holds catalog data and the ids of the modifier
 * groups that apply to it. GetFullCount totals how many of this position the current order holds.
 * GroupModifiers resolves the group settings against the module's global group list. Subclasses
 * supply the display price, the count limit and the card type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Model;
using SyveTor.Core.UI;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public abstract class DOPosition : BaseDOEntity, IMainScreenElement
    {
        public long CategoryId { get; set; }
        public long Priority { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public decimal Tax { get; set; }
        public decimal Price { get; set; }
        public LPImage Image;
        public bool IsGiftOnly { get; set; }
        public List<DOGroupModifierSetting> GroupModifiersSettings { get; set; }

        public DOPosition()
        {
            Tax = 0;
            GroupModifiersSettings = new List<DOGroupModifierSetting>();
            IsGiftOnly = false;
        }

        /// <summary>
        /// Sums Count over order lines with the same position Id. Gift positions also count lines
        /// whose gift links the same present, so gifts built from different menu items share one
        /// total.
        /// </summary>
        public int GetFullCount()
        {
            var orderEntities = DigitalOrderingModule.Instance.CurrentOrder.Entities;
            var fullCount = 0;
            foreach (var ent in orderEntities) {
                if (ent.Position.Id == Id) {
                    fullCount += ent.Count;
                } else if (this is DOGiftPosition && ent.Position is DOGiftPosition) {
                    var ownGift = this as DOGiftPosition;
                    if ((ent.Position as DOGiftPosition).LinkedPresentId == ownGift.LinkedPresentId) {
                        fullCount += ent.Count;
                    }
                }
            }
            return fullCount;
        }

        /// <summary>
        /// Built fresh on every access. Groups missing from the module or without modifiers are
        /// skipped. For gift positions, groups whose modifiers all cost more than 0 are skipped
        /// too, so a gift only offers groups with at least one free choice.
        /// </summary>
        public List<DOGroupModifier> GroupModifiers
        {
            get {
                var list = new List<DOGroupModifier>();
                foreach (var groupModifierSetting in GroupModifiersSettings) {
                    var item = DigitalOrderingModule.Instance.GroupModifiers.FirstOrDefault(arg => arg.Id == groupModifierSetting.Id);
                    if (item != null) {
                        if (item.Modifiers.Count == 0) {
                            continue;
                        }
                        if (this is DOGiftPosition) {
                            if (item.Modifiers.All(arg => arg.Price > 0)) {
                                continue;
                            }
                        }
                        list.Add(item);
                    }
                }

                list.Sort(
                    (x, y) => DOGroupModifier.PriorityComparator(this, x, y)
                );

                return list;
            }
        }

        public abstract MainScreenElementType GetScreenCardType(ApplicationScreenType type = ApplicationScreenType.UNKNOWN);
        public abstract int MaxCountToUse { get; }
        public abstract string FormattedPrice { get; }
        public abstract bool NeedToShowCoin { get; }
    }
}
