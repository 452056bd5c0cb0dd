using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Zones;

namespace SyveTor.DigitalOrdering.Utils
{
    /// <summary>
    /// Comparison delegates for List.Sort over the menu, cart and working days.
    /// </summary>
    public static class Comparators
    {
        /// <summary>
        /// A group's modifiers in their sort order.
        /// </summary>
        public static int ModifierComparator(GroupModifierData.ModifierSetting first, GroupModifierData.ModifierSetting second)
        {
            return first.SortOrder.CompareTo(second.SortOrder);
        }

        /// <summary>
        /// Subcategories in their sort order.
        /// </summary>
        public static int SubCategoryComparator(CategorySetting first, CategorySetting second)
        {
            return first.SortOrder.CompareTo(second.SortOrder);
        }

        /// <summary>
        /// Cheaper modifiers first.
        /// </summary>
        public static int PriorityComparatorPrice(Modifier first, Modifier second)
        {
            return first.Prices.Price.CompareTo(second.Prices.Price);
        }

        public static int PriorityComparatorPrice(CartModifier first, CartModifier second)
        {
            return first.Price.CompareTo(second.Price);
        }

        /// <summary>
        /// Working days from Sunday to Saturday.
        /// </summary>
        public static int WorkingDayComparator(WorkingDay first, WorkingDay second)
        {
            return first.CompareTo(second);
        }
    }
}
