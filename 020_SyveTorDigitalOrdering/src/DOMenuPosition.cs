/*
 * A regular menu position whose display price is a "from" price: the base price plus the cheapest
 * modifier of each required, non-empty group.
 */
using System;
using System.Linq;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Core.Texts;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class DOMenuPosition : DOPosition
    {
        public override int MaxCountToUse => 99;

        public override string FormattedPrice
        {
            get {
                // Example: price 5 and one required group priced 1 and 2 gives 6, shown with the
                // "from" text; if nothing adds, the plain price is shown, and 0 or less shows
                // FREE.
                var minPrice = Price;
                if (GroupModifiers != null) {
                    var groupsCount = GroupModifiers.Count(arg => arg.Required);
                    if (groupsCount > 0) {
                        foreach (var mod in GroupModifiers) {
                            if (!mod.Required || mod.Modifiers.Count <= 0) {
                                continue;
                            }
                            var minModPrice = mod.Modifiers.Min(arg => arg.Price);
                            minPrice += minModPrice;
                        }
                    }
                }
                if (minPrice > 0) {
                    if (minPrice == Price) {
                        return minPrice.FormatAmount();
                    }
                    return DigitalOrderingTexts.DO_FROM_PRICE(minPrice.FormatAmount());
                }
                return I18N.FREE;
            }
        }

        public override bool NeedToShowCoin => false;

        public DOMenuPosition() { }

        public override MainScreenElementType GetScreenCardType(ApplicationScreenType type = ApplicationScreenType.UNKNOWN)
        {
            return MainScreenElementType.DO_MENU_ITEM;
        }
    }
}
