/*
 * Holds one modifier group of a cart item as a list of CartModifier objects, each with its own
 * selection flag and price. The constructor seeds them from the group's settings. SelectModifier,
 * UpdateSelectStateForModifiers and DeselectAllModifiers then change which ones are selected.
 * GetModifiersPrice first runs CalculateModifiers, which writes a Price onto each selected
 * modifier according to the group's free rules, and then sums those prices. PartnerModule's
 * new-flow flag picks between two ways of handling a free money budget, and both methods read it,
 * so the two steps agree on which flow is in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Partner;
using SyveTor.Texts;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering.Model.Cart
{
    [Serializable]
    public class CartGroupModifier : CartBaseItem<GroupModifierData>
    {
        /// <summary>
        /// Two modifiers are equal only when both are non-null and share Id and MenuIdentifier, so
        /// two nulls compare unequal. Hashing by Id alone stays consistent, because equal items
        /// always share an Id.
        /// </summary>
        public class Comparator : IEqualityComparer<CartModifier>
        {
            public bool Equals(CartModifier x, CartModifier y)
            {
                if (x == null || y == null)
                    return false;
                
                bool sameId = x.Id == y.Id;
                bool sameMenuIdentifier = x.MenuIdentifier.Equals(y.MenuIdentifier);
                return sameId && sameMenuIdentifier;
            }

            public int GetHashCode(CartModifier obj)
            {
                return obj.Id.GetHashCode();
            }
        }

        private readonly string _menuItemId;

        /// <summary>
        /// A new instance is built from the stored data on each access, so code that reads it
        /// several times keeps one copy, as CalculateModifiers does.
        /// </summary>
        public GroupModifier GroupModifier => new GroupModifier(BaseEntity, MenuIdentifier);
        public List<CartModifier> CartModifiers { get; } = new List<CartModifier>();

        [JsonConstructor]
        private CartGroupModifier()
        {
            // Deserializer only
        }

        /// <summary>
        /// Each modifier's starting selection and sort order come from the ModifierSettings entry
        /// whose ModifierId matches it. The parent menu item id comes from the menu lookup by this
        /// group's Id.
        /// </summary>
        public CartGroupModifier(GroupModifier groupModifier) : base(groupModifier.BaseData, groupModifier.MenuIdentifier)
        {
            var groupModifierTuple = GetMenu().GetGroupModifier(Id, out var parentMenuItemId);
            _menuItemId = parentMenuItemId;

            foreach (var itemModifier in groupModifier.Modifiers)
            {
                var modifierSetting =
                    groupModifier.BaseData.ModifierSettings.FirstOrDefault(s => s.ModifierId == itemModifier.Id);

                if (itemModifier != null)
                {
                    CartModifiers.Add(new CartModifier(itemModifier, modifierSetting.Selected, modifierSetting.SortOrder));
                }
            }

        }

        public int CountOfSelectedModifiers => SelectedModifiers.Count;

        /// <summary>
        /// Returns a fresh filtered list on each call. Sorting that list leaves the order of
        /// CartModifiers alone, but the modifier objects inside it are the same ones.
        /// </summary>
        public List<CartModifier> SelectedModifiers
        {
            get { return CartModifiers.Where(modifier => modifier.Selected).ToList(); }
        }

        /// <summary>
        /// Only the first modifier with a matching Id changes, and an unknown id changes nothing.
        /// </summary>
        public void SelectModifier(string modifierId, bool value)
        {
            foreach (var cartModifier in CartModifiers)
            {
                if (cartModifier.Id == modifierId)
                {
                    cartModifier.Selected = value;
                    return;
                }
            }
        }

        /// <summary>
        /// Copies Selected by Id from the given modifiers. Ids not in this group are ignored, and
        /// modifiers not mentioned keep their state.
        /// </summary>
        public void UpdateSelectStateForModifiers(List<CartModifier> cartModifiers)
        {
            foreach (var selectItem in cartModifiers)
            {
                var res = CartModifiers.FirstOrDefault(x => x.Id == selectItem.Id);
                if (res != null)
                {
                    res.Selected = selectItem.Selected;
                }
            }
        }

        /// <summary>
        /// Clears every selection. A selected modifier whose PosId matches the non-empty given id
        /// also takes the given price and loses its buy-one-get-one flag, and the true result tells
        /// the caller that prices need recalculating.
        /// </summary>
        public bool DeselectAllModifiers(string buyOneGetOneDiscountedModifierPosId, decimal buyOneGetOneDiscountedModifierPrice)
        {
            bool recalculateModifierPrices = false;
            foreach (var modifier in CartModifiers)
            {
                if (modifier.Selected && !string.IsNullOrEmpty(buyOneGetOneDiscountedModifierPosId) && modifier.Modifier.PosId == buyOneGetOneDiscountedModifierPosId) 
                {
                    modifier.Price = buyOneGetOneDiscountedModifierPrice;
                    modifier.IsBuyOneGetOneDiscountedModifier = false;
                    recalculateModifierPrices = true;
                }
                modifier.Selected = false;
            }

            return recalculateModifierPrices;
        }

        /// <summary>
        /// Sorts the selected modifiers with the price priority comparator and then sets their
        /// prices. In a quantity-free group the first Free.Quantity modifiers cost zero: with
        /// Quantity 2 and three selected, indices 0 and 1 are free and index 2 pays its list price.
        /// </summary>
        private void CalculateModifiers(out decimal totalSelectedModifiersPrice)
        {
            totalSelectedModifiersPrice = 0;

            var selectedModifiers = SelectedModifiers;
            selectedModifiers.Sort(Comparators.PriorityComparatorPrice);

            var gM = GroupModifier;

            var freeType = gM.FreeType;

            decimal freeAmount = gM.Free.CostMoney;

            for (var index = 0; index < selectedModifiers.Count; index++)
            {
                var modifier = selectedModifiers[index];
                if (modifier.Selected)
                {
                    // if free qty
                    if (freeType == GroupModifierFreeTypes.Quantity && index <= gM.Free.Quantity - 1)
                    {
                        modifier.Price = 0;
                    }
                    else
                    {
                        // if free price
                        if (freeType == GroupModifierFreeTypes.Price)
                        {
                            var modifierPrices = modifier.Modifier.Prices.Price;

                            // In the new flow prices are only summed here, and the free budget is
                            // subtracted once in GetModifiersPrice. In the old flow each modifier
                            // that fits the remaining budget becomes free and uses up part of it:
                            // with 100 free and sorted prices 60, 50, 30, the 60 and 30 are free
                            // and the 50 is charged.
                            if (PartnerModule.Instance.IsNeedToUseNewCalculateModifiersFlow())
                            {
                                totalSelectedModifiersPrice += modifierPrices;
                            }
                            else
                            {
                                if (modifierPrices <= freeAmount)
                                {
                                    modifier.Price = decimal.Zero;
                                    freeAmount -= modifierPrices;
                                    continue;
                                }
                            }
                        }

                        // A modifier that is at zero and marked as the buy-one-get-one discounted
                        // one keeps its zero price. Every other charged modifier is reset to its
                        // list price.
                        if (modifier.Price != 0 || !modifier.IsBuyOneGetOneDiscountedModifier)
                        {
                            modifier.Price = modifier.Modifier.Prices.Price;
                        }
                    }
                }
            }
            
            // Caps the discount at the free amount: with 100 free and prices 60 and 50, the sum of
            // 110 becomes 100.
            if (PartnerModule.Instance.IsNeedToUseNewCalculateModifiersFlow())
            {
                 totalSelectedModifiersPrice = Math.Min(freeAmount, totalSelectedModifiersPrice);
            }
        }

        /// <summary>
        /// CalculateModifiers runs first so the Price values are current before summing. In the new
        /// flow the result is the selected sum minus the capped discount, for example 110 - 100 =
        /// 10.
        /// </summary>
        public decimal GetModifiersPrice()
        {
            CalculateModifiers(out var totalSelectedModifiersPrice);
            if (PartnerModule.Instance.IsNeedToUseNewCalculateModifiersFlow())
            {
                var calculateModifiersPrice = CartModifiers.Where(modifier => modifier.Selected)
                    .Sum(modifier => modifier.Price);

                return calculateModifiersPrice - totalSelectedModifiersPrice;
            }

            return CartModifiers.Where(modifier => modifier.Selected)
                .Sum(modifier => modifier.Price);
        }

        /// <summary>
        /// Fails only for a required group with fewer selections than Min.Quantity. With
        /// Min.Quantity 1 and nothing selected it returns false, and a group that is not required
        /// always passes.
        /// </summary>
        public bool ApproveRequiredByCount()
        {
            var group = GroupModifier;

            if (group.Required && CountOfSelectedModifiers < group.Min.Quantity)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Joins the selected labels with commas. When nothing is selected, or every label is
        /// blank, it returns a placeholder text chosen by whether the group is collapsed. The out
        /// flag reports whether any modifier is selected, whatever the label text.
        /// </summary>
        public string GetModifiersTextWithComma(bool isCollapsedNow , out bool areModsSelected)
        {
            var mods = CartModifiers
                .Where(modifier => modifier.Selected)
                ?.Select(mod => mod.Label)
                ?.ToList() ?? new List<string>();
            
            areModsSelected = mods.Any();
            
            string selMods = string.Join(", ", mods);

            if (string.IsNullOrWhiteSpace(selMods))
            {
                return isCollapsedNow ? I18N.TAP_TO_SELECT : I18N.MODIFIERS_WERE_NOT_SELECTED;
            }
            
            return selMods;
        }

        /// <summary>
        /// The constructor reseeds the modifiers from the group's default settings, so they are
        /// replaced with clones of the current modifiers to carry over their selection and prices.
        /// </summary>
        public CartGroupModifier Clone()
        {
            CartGroupModifier clonedCartGroupModifier = new CartGroupModifier(GroupModifier);
            clonedCartGroupModifier.CartModifiers?.Clear();
            
            CartModifiers?.ForEach(cartModifiers =>
            {
                clonedCartGroupModifier.CartModifiers.Add(cartModifiers.Clone());
            });

            return clonedCartGroupModifier;
        }
    }
}
