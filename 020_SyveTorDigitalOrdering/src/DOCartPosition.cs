/*
 * Represents one cart line: a menu or gift position, the modifiers chosen for it (grouped by
 * modifier-group id) and a quantity. TryAdd checks the line against the current order held by
 * DigitalOrderingModule.Instance and shows a popup for each rejection. GetTotalPrice adds modifier
 * prices on top of the position price, minus each group's free allowance. The other members build
 * the display strings and edit the selection. Lines rebuilt from a saved order carry
 * ModifiersTitles and SavedInOrderPrice instead of a Modifiers dictionary, and the text and price
 * members choose their source by which of these is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;
using SyveTor.Core.Utils;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class DOCartPosition
    {
        public DOPosition Position { get; set; }
        /// <summary>
        /// Keyed by modifier-group id; each list holds the modifiers picked in that group, and
        /// empty groups are removed by DeselectModifier.
        /// </summary>
        public Dictionary<int, List<DOModifier>> Modifiers { get; set; }
        public int Count { get; set; }
        public string Title => Position.Title;
        public LPImage Image => Position.Image;
        public long Id => Position.Id;

        /// <summary>
        /// Milliseconds from LpDateTime at construction; the saved-order constructor leaves it at
        /// 0.
        /// </summary>
        public long AddTimestamp { get; set; }

        public decimal SavedInOrderPrice { get; set; }
        public List<string> ModifiersTitles { get; set; }

        public DOCartPosition(DOPosition position, Dictionary<int, List<DOModifier>> modifiers, int count)
        {
            Position = position;
            Modifiers = modifiers;
            Count = count;
            AddTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
        }

        public DOCartPosition(DOPosition position)
        {
            Position = position;
            Modifiers = new Dictionary<int, List<DOModifier>>();
            Count = 1;
            AddTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
        }

        /// <summary>
        /// Used for lines restored from a saved order: it writes title and price into the passed
        /// position object itself, leaves Modifiers null so ModifiersText falls back to
        /// ModifiersTitles, and keeps the price in SavedInOrderPrice.
        /// </summary>
        public DOCartPosition(DOPosition position, int count, string title, decimal price, List<string> modifiers)
        {
            Position = position;
            Position.Title = title;
            Position.Price = price;
            Count = count;
            ModifiersTitles = modifiers;

            SavedInOrderPrice = price;
        }

        /// <summary>
        /// Linear scan comparing each int key with the long id; returns 0 when Modifiers is null or
        /// the group has no entry.
        /// </summary>
        public int GetModifiersCountInModifiersGroup(long modGroupId)
        {
            if (Modifiers != null) {
                foreach (var i in Modifiers) {
                    if (i.Key == modGroupId) {
                        return i.Value.Count;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the group's modifier titles with ", " and trims the trailing separator, e.g.
        /// "Milk, Sugar, " becomes "Milk, Sugar". With nothing selected, an expanded group gets the
        /// "not selected" text and a collapsed group gets the "tap to select" prompt.
        /// </summary>
        public string GetModifiersTextWithComma(DOGroupModifier modGroup, bool isCollapsedNow)
        {
            string result = "";
            if (Modifiers != null) {
                foreach (var i in Modifiers) {
                    if (i.Key == modGroup.Id) {
                        foreach (var mod in i.Value) {
                            result += mod.Title;
                            result += ", ";
                        }
                        break;
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(result)) {
                result = result.Remove(result.Length - 2, 2);
            }

            if (!string.IsNullOrWhiteSpace(result)) {
                return result;
            }
            if (!isCollapsedNow) {
                return I18N.MODIFIERS_WERE_NOT_SELECTED;
            }
            return I18N.TAP_TO_SELECT ;
        }

        /// <summary>
        /// Returns one title per line, or a single space when there is nothing to show. Saved
        /// titles take precedence over the live Modifiers dictionary.
        /// </summary>
        public string ModifiersText
        {
            get {
                string result = "";
                if (ModifiersTitles != null) {
                    foreach (string i in ModifiersTitles) {
                        result += i;
                        result += "\n";
                    }
                    if(!string.IsNullOrWhiteSpace(result)){
                        result = result.Remove(result.Length - 1, 1);
                    }
                    if(!string.IsNullOrWhiteSpace(result)){
                        return result;
                    }
                    return " ";
                } else if (Modifiers != null) {
                    // Groups are ordered by the Priority in this position's own settings, highest
                    // first; a group missing from the settings counts as 0.
                    var modifierLists = Modifiers.OrderByDescending(
                        pair => Position.GroupModifiersSettings.FirstOrDefault(item => item.Id == pair.Key)?.Priority ?? 0
                    );
                    foreach (var modifierList in modifierLists) {
                        var gm = DigitalOrderingModule.Instance.GroupModifiers.FirstOrDefault(item => item.Id == modifierList.Key);
                        // Sorts the stored list in place, so the order of Modifiers itself changes
                        // after this getter runs.
                        modifierList.Value.Sort(
                            (x, y) => DOModifier.PriorityComparator(gm, x, y)
                        );
                        foreach (var i in modifierList.Value) {
                            result += i.Title;
                            result += "\n";
                        }
                    }
                }

                if(!string.IsNullOrWhiteSpace(result)){
                    result = result.Remove(result.Length - 1, 1);
                }
                if(!string.IsNullOrWhiteSpace(result)){
                    return result;
                }
                return " ";
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows its own popup and
        /// returns false. The order is: zone availability, discount/gift exclusivity, points
        /// balance, single-use limits, the present's custom block reason, then CanUseNow.
        /// </summary>
        public bool TryAdd()
        {
            var order = DigitalOrderingModule.Instance.CurrentOrder;
            if (!order.CurrentZone.IsOrderingAvailable()) {
                LpBackend.Instance.Frontend.ShowPopup(DigitalOrderingTexts.WE_CANNOT_PROCESS_YOUR_ORDER(order.CurrentZone));
                return false;
            }

            Loyalty.Model.Present present = null;
            if (Position is DOGiftPosition) {
                present = (Position as DOGiftPosition).LinkedPresent;
                if ((Position as DOGiftPosition).IsDiscount()) {
                    // A discount gift is refused when any gift position is already in the order,
                    // and any gift is refused when the order already holds a discount.
                    var discount = DigitalOrderingModule.Instance.CurrentOrder.Entities.Any(arg => arg.Position is DOGiftPosition);
                    if (discount) {
                        LpBackend.Instance.Frontend.ShowPopup(I18N.CANNOT_APPLY_DISCOUNT_TO_ORDER_GIFTS_ALREADY_EXIST);
                        return false;
                    }
                }

                if (DigitalOrderingModule.Instance.CurrentOrder.DiscountInCart()) {
                    LpBackend.Instance.Frontend.ShowPopup(I18N.CANNOT_APPLY_GIFT_TO_ORDER_DISCOUNT_ALREADY_EXIST);
                    return false;
                }
            }

            if (present != null) {
                // Points left are the user's balance minus what the order already spends. Contains
                // compares references, because the class does not override Equals. A line already
                // in the order is charged for one more unit. Example: balance 100, order spends
                // 40, present costs 25, Count 3: a new line gives 60 - 75 < 0 and is refused,
                // while an existing line gives 60 - 25 and passes.
                var pointsAvailable = Engine.Instance.User.GetPointsAmount() - DigitalOrderingModule.Instance.CurrentOrder.GetPointsSummary();
                var multiplier = Count;
                if (DigitalOrderingModule.Instance.CurrentOrder.Entities.Contains(this)) {
                    multiplier = 1;
                }
                if (pointsAvailable - present.GetPrice() * multiplier < 0) {
                    LpBackend.Instance.Frontend.ShowPopup(DigitalOrderingTexts.ORDERING_NOT_ENOUGH_POINTS);
                    return false;
                }

                // Single-use presents may appear once, matched either by this position's Id or by
                // any gift linked to the same present.
                if (present.MoveToHiddenAfterUse) {
                    var sameEntity = DigitalOrderingModule.Instance.CurrentOrder.Entities.FirstOrDefault(arg => arg.Id == Id);
                    if (sameEntity != null) {
                        LpBackend.Instance.Frontend.ShowPopup(I18N.CANNOT_USE_MORE_THAN_ONE_PRESENT_MULTICODE);
                        return false;
                    }

                    var entityWithSamePositionId = DigitalOrderingModule.Instance.CurrentOrder.Entities.FirstOrDefault(arg => 
                        arg.Position is DOGiftPosition && (arg.Position as DOGiftPosition).LinkedPresentId == present.Id);
                    if (entityWithSamePositionId != null) {
                        LpBackend.Instance.Frontend.ShowPopup(I18N.CANNOT_USE_MORE_THAN_ONE_PRESENT_MULTICODE);
                        return false;
                    }
                }

                if (!string.IsNullOrWhiteSpace(present.PresentUseConditionUnableCustomReason)) {
                    LpBackend.Instance.Frontend.ShowPopup(present.PresentUseConditionUnableCustomReason);
                    return false;
                }

                if (!present.CanUseNow()) {
                    LpBackend.Instance.Frontend.ShowPopup(I18N.CANNOT_ADD_PRESENT_IN_DO_CONDITIONS);
                    return false;
                }
            }

            // The discount still goes into the order; the popup only tells the user it is applied
            // at checkout.
            if (Position is DOGiftPosition && (Position as DOGiftPosition).IsDiscount()) {
                LpBackend.Instance.Frontend.ShowPopup(I18N.DISCOUNT_WILL_BE_APPLIED_TO_ORDER_IN_CHECKOUT);
            }
            return true;
        }

        /// <summary>
        /// Example: price 10, modifiers adding 2, Count 3 gives 36. Any exception is logged and
        /// yields 0.
        /// </summary>
        public decimal GetTotalPrice()
        {
            try {
                var result = Position.Price;
                // Only menu positions add modifier prices; gift positions are priced by their own
                // Price alone.
                if (Modifiers != null && Position is DOMenuPosition) {
                    foreach (var modifierList in Modifiers) {
                        var groupModifier = DigitalOrderingModule.Instance.GroupModifiers.FirstOrDefault(gm => gm.Id == modifierList.Key);

                        modifierList.Value.Sort(
                            (x, y) => DOModifier.PriorityComparatorPrice(groupModifier, x, y)
                        );

                        var currentValue = (decimal) 0;

                        var freeType = groupModifier.FreeType(Position);

                        for (var i = 0; i < modifierList.Value.Count; i++) {
                            var mod = modifierList.Value[i];

                            // With Quantity-type free modifiers, the first FreeQuantity entries in
                            // the sorted list are skipped. Example: FreeQuantity 2 and prices 1,
                            // 2, 3 in that order add only 3.
                            if (freeType != DOGroupModifierSetting.FreeTypes.Quantity || i > groupModifier.FreeQuantity(Position) - 1)
                            {
                                currentValue += mod.Price;
                            }
                        }

                        // With Price-type free modifiers, the allowance is subtracted from the
                        // group sum and floored at 0. A sum of 5 with 3 free gives 2; with 7 free
                        // it gives 0.
                        if (freeType == DOGroupModifierSetting.FreeTypes.Price)
                        {
                            currentValue -= groupModifier.FreePrice(Position);
                            if (currentValue < 0)
                            {
                                currentValue = 0;
                            }
                        }

                        result += currentValue;
                    }
                }

                return result * Count;
            }
            catch (Exception ex) {
                LpLogger.LOG_E("Caught exception while calculating Total Price for " + GetType().Name, ex);
            }

            return 0;
        }

        /// <summary>
        /// Gift prices are printed as plain numbers without FormatAmount; any other total of 0 or
        /// less shows the FREE text.
        /// </summary>
        public string GetTotalPriceString()
        {
            var totalPrice = GetTotalPrice();
            if (Position is DOGiftPosition) {
                return totalPrice.ToString();
            }
            if (totalPrice > 0) {
                return totalPrice.FormatAmount();
            }
            return I18N.FREE;
        }

        public string GetSavedInOrderPriceString()
        {
            var savedInOrderPrice = SavedInOrderPrice;
            if (Position is DOGiftPosition) {
                return savedInOrderPrice.ToString();
            }
            if (savedInOrderPrice > 0) {
                return savedInOrderPrice.FormatAmount();
            }
            return I18N.FREE;
        }

        /// <summary>
        /// Returns true without change when the group has no selection. The minimum is enforced
        /// only for OnOff groups: with a minimum of 1 and one pick, 1 &gt; 0 blocks the removal.
        /// Every entry with the modifier's Id is removed.
        /// </summary>
        public bool DeselectModifier(DOGroupModifier item, DOModifier modifier)
        {
            if (!Modifiers.ContainsKey(item.Id)) {
                return true;
            }
            if (item.MinModifiersCount > Modifiers[item.Id].Count - 1 && item.SelectionType == DOGroupModifier.GroupModifierSelectionTypes.OnOff) {
                LpBackend.Instance.Frontend.ShowPopup(DigitalOrderingTexts.ORDERING_MIN_OPTIONS(item.MinModifiersCount, item.Title));
                return false;
            }

            Modifiers[item.Id].RemoveAll(obj => obj.Id == modifier.Id);

            // Drops groups left with no modifiers, so a group's presence in Modifiers implies at
            // least one pick.
            for (var i = 0; i < Modifiers.Count; i++) {
                if (Modifiers.Values.ElementAt(i).Count <= 0) {
                    Modifiers.Remove(Modifiers.Keys.ElementAt(i));

                }
            }

            return true;
        }

        /// <summary>
        /// Rejects groups whose maximum is below 1, and rejects a pick that would exceed the
        /// maximum: with a maximum of 2 and two picks, 2 &lt; 3 refuses a third.
        /// </summary>
        public bool SelectModifier(DOGroupModifier item, DOModifier modifier)
        {
            if (item.MaxModifiersCount < 1) {
                LpBackend.Instance.Frontend.ShowPopup(DigitalOrderingTexts.ORDERING_MAX_OPTIONS(item.MaxModifiersCount, item.Title));
                return false;
            }
            if (Modifiers.ContainsKey(item.Id) && item.MaxModifiersCount < Modifiers[item.Id].Count + 1) {
                LpBackend.Instance.Frontend.ShowPopup(DigitalOrderingTexts.ORDERING_MAX_OPTIONS(item.MaxModifiersCount, item.Title));
                return false;
            }

            if (!Modifiers.ContainsKey(item.Id)) {
                Modifiers.Add(item.Id, new List<DOModifier> { modifier });
            }
            else {
                Modifiers[item.Id].Add(modifier);
            }

            return true;
        }

        /// <summary>
        /// Replaces the group's selection with this one modifier, with no limit checks; it always
        /// returns true.
        /// </summary>
        public bool SelectModifierRadio(DOGroupModifier item, DOModifier modifier)
        {
            if (!Modifiers.ContainsKey(item.Id)) {
                Modifiers.Add(item.Id, new List<DOModifier> { modifier });
            }
            else {
                Modifiers[item.Id] = new List<DOModifier> { modifier };
            }

            return true;
        }


    }
}
