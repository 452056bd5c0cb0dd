/*
 * Wraps one modifier group's data and works out its selection rules, its visible modifiers and its
 * display texts. Modifier ids come from the group's ModifierSettings and are turned into Modifier
 * objects through the menu that GetMenu returns. The Min, Max and Free constraints decide the
 * selection type, whether the group is required, which free-offer text is shown and the minimum
 * price. HidePricedModifiers changes what Modifiers returns, and so what PosIds, GetMinMaxText and
 * GetMinimumGroupPrice see.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Partner.Utils;
using SyveTor.Texts;
using GroupModifierData = SyveTor.DigitalOrdering.Model.Menu.Data.GroupModifierData;

namespace SyveTor.DigitalOrdering.Model.Menu
{
    public class GroupModifier : BaseEntity<GroupModifierData>
    {
        private HashSet<string> _posIds;


        public GroupModifier(GroupModifierData groupModifierData, MenuIdentificator menuIdentificator) : base(groupModifierData, menuIdentificator)
        {
        }

        public Collapsibility Collapsibility => BaseData.Collapsibility;

        public string Description => BaseData.Description;

        public long SortOrder => BaseData.SortOrder;

        /// <summary>
        /// Returns minimal constraints to selected 
        /// </summary>
        public Constraint Min => BaseData.Min;

        /// <summary>
        /// Returns maximum constraints to selected 
        /// </summary>
        public Constraint Max => BaseData.Max;

        /// <summary>
        /// Returns free constraints
        /// </summary>
        public Constraint Free => BaseData.Free;

        /// <summary>
        /// Hides modifiers with price more 0
        /// </summary>
        public bool HidePricedModifiers { get; set; }

        public GroupModifierType SelectionType
        {
            get
            {
                // Single choice needs both limits to be exactly 1, so a group with min 0 and max 1
                // counts as multiselect.
                if (Min.Quantity == 1 && Max.Quantity == 1) return GroupModifierType.SelectOne;
                return GroupModifierType.Multiselect;
            }
        }

        public HashSet<string> PosIds
        {
            get
            {
                // A null or empty cache is rebuilt on every read. Once it is filled, later changes
                // to HidePricedModifiers or to the menu do not show up here.
                if (!_posIds.IsNullOrEmpty()) return _posIds;
                _posIds = new HashSet<string>(Modifiers.Select(m => m.PosId));
                return _posIds;
            }
            set => _posIds = value;
        }

        /// <summary>
        /// Required if a group has min constraints quantity or cost more than 0
        /// </summary>
        public bool Required => Min.Quantity > 0 || Min.CostMoney > 0;

        /// <summary>
        /// Free type by price(CostMoney), points or quantity
        /// </summary>
        public GroupModifierFreeTypes FreeType
        {
            get
            {
                // The checks run in this order, so a Free constraint with both money and quantity
                // set reports Price.
                if (Free.CostMoney > 0) return GroupModifierFreeTypes.Price;
                if (Free.CostPoints > 0) return GroupModifierFreeTypes.Points;
                if (Free.Quantity > 0) return GroupModifierFreeTypes.Quantity;
                return GroupModifierFreeTypes.None;
            }
        }

        public Modifier GetModifier(string id)
        {
            // Searching this group's own settings first means modifiers of other groups are never
            // returned. The Modifiers filters do not apply here.
            var groupModifier = BaseData.ModifierSettings.FirstOrDefault(ms => ms.ModifierId == id);
            return groupModifier != null ? GetMenu().GetModifier(groupModifier.ModifierId) : null;
        }

        /// <summary>
        /// Returns list of all modifiers in group 
        /// </summary>
        public List<Modifier> Modifiers
        {
            get
            {
                var modifiers = new List<Modifier>();
                // Sorts the stored settings list in place, so DefaultModifierIds also sees this
                // order afterwards.
                BaseData.ModifierSettings.Sort(Comparators.ModifierComparator);
                var menu = GetMenu();
                foreach (var modSettings in BaseData.ModifierSettings)
                {
                    var modifier = menu.GetModifier(modSettings.ModifierId);
                    // Skips ids the menu cannot resolve, priced modifiers when HidePricedModifiers
                    // is set, and any modifier that is not Active.
                    if (modifier == null) continue;
                    if (HidePricedModifiers && modifier.Prices.Price > 0) continue;
                    if (modifier.Visibility != DoVisibility.Active) continue;
                    modifiers.Add(modifier);
                }

                return modifiers;
            }
        }

        /// <summary>
        /// Returns list of ids - modifiers selected by default
        /// </summary>
        public IList<string> DefaultModifierIds
        {
            // Read straight from the settings, so a default id may name a modifier that Modifiers
            // filters out.
            get { return BaseData.ModifierSettings.Where(ms => ms.Selected).Select(ms => ms.ModifierId).ToList(); }
        }

        public string NotAddedText
        {
            get
            {
                if (Required) return I18N.MODIFIERS_WERE_NOT_ADDED;
                return "";
            }
        }

        public string GetFreeOptionsString()
        {
            switch (FreeType)
            {
                case GroupModifierFreeTypes.Price:
                    return DigitalOrderingTexts.FREE_MODIFIERS_PRICE_HEADER(Free.CostMoney);
                case GroupModifierFreeTypes.Quantity:
                    return DigitalOrderingTexts.FREE_MODIFIERS_QUANTITY_HEADER(Free.Quantity);
                default:
                    return "";
            }
        }

        public string GetMinMaxText()
        {
            var str = string.Empty;
            if (SelectionType == GroupModifierType.SelectOne) return str;
            // Example: min 2, max 3 and five visible modifiers give the min text and 2, a dash,
            // then the max text and 3. A max equal to or above the modifier count is left out.
            if (Min != null && Min.Quantity > 1) str = $"{I18N.MIN_MODIFIER_TEXT} {Min.Quantity}";
            if (Max != null && Max.Quantity > 0 && Max.Quantity < Modifiers.Count)
                str = $"{str}{(string.IsNullOrEmpty(str) ? string.Empty : "-")}{I18N.MAX_MODIFIER_TEXT} {Max.Quantity}";
            return str;
        }

        public string GetComboGroupModifierLabel(string stageName)
        {
            if (string.IsNullOrEmpty(stageName)|| !Label.StartsWith(stageName)) return Label;
            // Example: the label "Drinks: Cola" with the stage "Drinks" becomes ": Cola", then "
            // Cola", then "Cola".
            return Label.Substring(stageName.Length).TrimStart(':').Trim();
        }

        public decimal GetMinimumGroupPrice()
        {
            var price = 0m;
            var modifiers = Modifiers;
            modifiers.Sort(Comparators.PriorityComparatorPrice);
            // Zero-priced modifiers before the first priced one are skipped. The loop index still
            // counts from the start of the list, so they take up places against Min.Quantity and
            // Free.Quantity.
            var defaultModifier = modifiers.FirstOrDefault(item => item.Prices.Price != 0);
            if (defaultModifier != null)
                for (var i = modifiers.IndexOf(defaultModifier); i < modifiers.Count; i++)
                {
                    var modifier = modifiers[i];
                    // A modifier counts while its index is within Min.Quantity or the total is
                    // below Min.CostMoney. It adds its price only past Free.Quantity and when its
                    // price is above Free.CostMoney. Example: prices 0, 3, 5, 7 with Min.Quantity
                    // 2 and no other limits add 3 at index 1 and nothing after that, giving 3.
                    if (i <= Min.Quantity - 1 || (Min.CostMoney > 0 && Min.CostMoney > price))
                    {
                        if (i > Free.Quantity - 1 && Free.CostMoney < modifier.Prices.Price)
                        {
                            price += modifier.Prices.Price;
                        }
                    }
                }

            return price;
        }
    }
}
