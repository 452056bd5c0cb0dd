using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.Images.Model;
using SyveTor.Loyalty;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering.Model.Cart
{
    /// <summary>
    /// A line of the cart: a menu item (or gift position) with its count and its modifier groups.
    /// </summary>
    [Serializable]
    public class CartMenuItem : CartBaseItem<MenuItemData>, ICartMenuItem, IComparable<CartMenuItem>
    {
        /// <summary>
        /// Not cached with the cart (BinaryFormatter); built again from the data after a load.
        /// </summary>
        [NonSerialized] private MenuItem _menuItem;

        public MenuItem MenuItem => _menuItem ?? (_menuItem = BaseEntity is GiftPositionData giftData
            ? new GiftPosition(giftData, MenuIdentifier)
            : (MenuItem)new MenuPosition(BaseEntity, MenuIdentifier));

        public int Count { get; set; } = 1;

        /// <summary>
        /// The category the item was added from.
        /// </summary>
        public string CategoryUuid { get; set; }

        public List<CartGroupModifier> CartGroupModifiers { get; set; } = new List<CartGroupModifier>();

        /// <summary>
        /// The price of the modifier given for free on a buy-one-get-one line, per unit.
        /// </summary>
        public decimal ItemDiscountValue { get; private set; }

        public string BuyOneGetOneDiscountedModifierPosId { get; private set; }

        public CartMenuItem(MenuItem menuItem) : base(menuItem.BaseData, menuItem.MenuIdentifier)
        {
            _menuItem = menuItem;
            CategoryUuid = menuItem.GetCategoryId();
            foreach (var groupModifier in menuItem.GroupModifiers)
            {
                CartGroupModifiers.Add(new CartGroupModifier(groupModifier));
            }
        }

        public bool IsGift => MenuItem is GiftPosition;

        public bool IsDiscountItem => MenuItem is GiftPosition giftPosition && giftPosition.IsDiscount();

        /// <summary>
        /// A gift line whose linked discount gives one of the chosen modifiers for free.
        /// </summary>
        public bool IsBuyOneGetOneItem => IsDiscountItem && CartGroupModifiers.Any();

        public AvailabilityInfo AvailabilityIntervalsInfo => MenuItem.AvailabilityIntervalsInfo;

        public string ModifiersText
        {
            get
            {
                var labels = CartGroupModifiers.SelectMany(group => group.SelectedModifiers)
                    .Select(modifier => modifier.Label)
                    .Where(label => !string.IsNullOrWhiteSpace(label))
                    .ToList();
                return string.Join("\n", labels);
            }
        }

        /// <summary>
        /// A copy of the line with the same count and chosen modifiers; with needRestoreMenuItem
        /// it is built on the item as the current menu has it, when the menu still has it.
        /// </summary>
        public CartMenuItem Clone(bool needRestoreMenuItem = false)
        {
            var menuItem = needRestoreMenuItem ? GetFromMenu() ?? MenuItem : MenuItem;
            var clone = new CartMenuItem(menuItem) { Count = Count, CategoryUuid = CategoryUuid };
            foreach (var group in CartGroupModifiers)
            {
                clone.GetCartGroupModifier(group.Id)?.UpdateSelectStateForModifiers(group.CartModifiers);
            }

            if (clone.IsBuyOneGetOneItem) clone.UpdateBuyOneGetOneState();
            return clone;
        }

        public LPImage Image => MenuItem.Image;

        /// <summary>
        /// The money the partner takes for the presents of the line, formatted.
        /// </summary>
        public string GetPresentPrice()
        {
            return Formatter.FormatAmount(GetPresentPriceValue());
        }

        /// <summary>
        /// Whether one more of this line may go into the current order: the zone takes orders,
        /// and a gift is below its maximum count and the guest has the points for it.
        /// </summary>
        public bool TryAdd()
        {
            var order = DigitalOrderingModule.Instance.CurrentOrder;
            if (order?.CurrentZone != null && !order.CurrentZone.IsOrderingAvailable())
            {
                return false;
            }

            if (!(MenuItem is GiftPosition gift))
            {
                return true;
            }

            if (Count >= gift.MaxCountToUse)
            {
                return false;
            }

            var pointsLeft = LoyaltyModule.Instance.GetPointsAmount() - (order?.Cart.GetPointsSummary() ?? 0);
            return pointsLeft >= gift.Prices.PointsCount;
        }

        public MenuItem GetFromMenu()
        {
            return GetMenu()?.GetMenuItem(Id);
        }

        public CartGroupModifier GetCartGroupModifier(string groupModifierId)
        {
            return CartGroupModifiers.FirstOrDefault(group => group.Id == groupModifierId);
        }

        /// <summary>
        /// Selects a modifier of one of the line's groups; a select-one group keeps only it.
        /// </summary>
        public bool SelectModifier(GroupModifier groupModifier, string modifierId, out CartGroupModifier cartGroupModifier)
        {
            cartGroupModifier = GetCartGroupModifier(groupModifier.Id);
            if (cartGroupModifier == null || cartGroupModifier.CartModifiers.All(modifier => modifier.Id != modifierId))
                return false;
            if (groupModifier.SelectionType == GroupModifierType.SelectOne)
            {
                foreach (var modifier in cartGroupModifier.CartModifiers) modifier.Selected = false;
            }
            else if (groupModifier.Max.Quantity > 0 && cartGroupModifier.SelectedModifiers.All(modifier => modifier.Id != modifierId)
                     && cartGroupModifier.CountOfSelectedModifiers >= groupModifier.Max.Quantity)
            {
                return false;
            }
            cartGroupModifier.SelectModifier(modifierId, true);
            if (IsBuyOneGetOneItem) UpdateBuyOneGetOneState();
            return true;
        }

        /// <summary>
        /// True when every required group has its minimum of modifiers; else gives the first group
        /// that has not.
        /// </summary>
        public bool IsApprovedRequiredByCount(out CartGroupModifier notApprovedGroupModifier)
        {
            notApprovedGroupModifier = CartGroupModifiers.FirstOrDefault(group => !group.ApproveRequiredByCount());
            return notApprovedGroupModifier == null;
        }

        /// <summary>
        /// Makes the cheapest chosen modifier the free one of a buy-one-get-one line.
        /// </summary>
        public void UpdateBuyOneGetOneState()
        {
            var selected = CartGroupModifiers.SelectMany(group => group.SelectedModifiers).ToList();
            foreach (var modifier in selected.Where(modifier => modifier.IsBuyOneGetOneDiscountedModifier))
            {
                modifier.IsBuyOneGetOneDiscountedModifier = false;
                modifier.Price = modifier.Modifier.Prices.Price;
            }
            ResetItemDiscount();
            var free = selected.OrderBy(modifier => modifier.Modifier.Prices.Price).FirstOrDefault();
            if (free == null) return;
            ItemDiscountValue = free.Modifier.Prices.Price;
            BuyOneGetOneDiscountedModifierPosId = free.Modifier.PosId;
            free.IsBuyOneGetOneDiscountedModifier = true;
            free.Price = 0;
        }

        public void ResetItemDiscount()
        {
            ItemDiscountValue = 0;
            BuyOneGetOneDiscountedModifierPosId = null;
        }

        public decimal GetTotalItemDiscountValue()
        {
            return ItemDiscountValue * Count;
        }

        /// <summary>
        /// Money for a menu position: base price plus the chosen modifiers, times the count.
        /// </summary>
        public decimal GetTotalMenuItemsPrice()
        {
            return (MenuItem.Price + CartGroupModifiers.Sum(group => group.GetModifiersPrice())) * Count;
        }

        /// <summary>
        /// The money the partner takes for the presents of a gift line.
        /// </summary>
        public decimal GetPresentPriceValue()
        {
            return PartnerModule.Instance.GetPriceForPresent() * Count;
        }

        /// <summary>
        /// Points for a gift line, money for a menu position.
        /// </summary>
        public decimal GetTotalPrice()
        {
            return IsGift ? MenuItem.Prices.PointsCount * Count : GetTotalMenuItemsPrice();
        }

        public string GetTotalPriceString()
        {
            var totalPrice = GetTotalPrice();
            if (IsGift)
            {
                return totalPrice > 0 || PartnerModule.Instance.IsNeedToPayForPresents()
                    ? Formatter.FormatAmountPoints((int) totalPrice)
                    : I18N.FREE;
            }

            return totalPrice > 0 ? Formatter.FormatAmount(totalPrice, false) : I18N.FREE;
        }

        /// <summary>
        /// The cart's order (DoCart sorts its lines): menu positions before gifts, then by label and id.
        /// </summary>
        public int CompareTo(CartMenuItem other)
        {
            if (other == null) return 1;
            var result = IsGift.CompareTo(other.IsGift);
            if (result == 0) result = string.Compare(Label, other.Label, StringComparison.CurrentCulture);
            return result != 0 ? result : string.CompareOrdinal(Id, other.Id);
        }
    }
}
