using System;
using System.Linq;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Data;
using SyveTor.DigitalOrdering.Model.Menu.Items;

namespace SyveTor.DigitalOrdering.Model.Cart
{
    /// <summary>
    /// A modifier of a cart line, with whether it is selected and the price it adds there (which
    /// the group's free allowance may bring down to zero).
    /// </summary>
    [Serializable]
    public class CartModifier : CartBaseItem<ModifierData>
    {
        public bool Selected { get; set; }

        public decimal Price { get; set; }

        public long SortOrder { get; }

        /// <summary>
        /// Set while this modifier is the one a buy-one-get-one line gives for free.
        /// </summary>
        public bool IsBuyOneGetOneDiscountedModifier { get; set; }

        public Modifier Modifier => new Modifier(BaseEntity, MenuIdentifier);

        public CartModifier(Modifier modifier, bool selected, long sortOrder) : base(modifier.BaseData, modifier.MenuIdentifier)
        {
            Selected = selected;
            SortOrder = sortOrder;
            Price = modifier.Prices.Price;
        }

        public GroupModifier GetParentGroupModifier(MenuItem menuItem)
        {
            return Modifier.GetParentGroupModifier(menuItem);
        }

        /// <summary>
        /// The cart line's group this modifier belongs to.
        /// </summary>
        public CartGroupModifier GetParentGroupModifier(CartMenuItem cartMenuItem)
        {
            return cartMenuItem.CartGroupModifiers.FirstOrDefault(group => group.CartModifiers.Contains(this));
        }

        /// <summary>
        /// The menu item this combo modifier picks (its POS id names the product), or null.
        /// </summary>
        public MenuItem GetLinkedItem()
        {
            if (!RegularExpressions.IsSelectingProductOrPizzaBase(BaseEntity?.PosId, out _, out string productPosId))
            {
                return null;
            }
            return GetMenu()?.MenuItems.FirstOrDefault(item => item.PosId == productPosId);
        }

        public CartModifier Clone()
        {
            return (CartModifier)MemberwiseClone();
        }
    }
}
