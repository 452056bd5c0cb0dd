using SyveTor.DigitalOrdering.Model.Menu.Data;

namespace SyveTor.DigitalOrdering.Model.Menu.Items
{
    /// <summary>
    /// A regular (paid in money) menu position, as opposed to a GiftPosition.
    /// </summary>
    public class MenuPosition : MenuItem
    {
        public MenuPosition(MenuItemData menuItemData, MenuIdentificator menuIdentifier) : base(menuItemData, menuIdentifier)
        {
        }
    }
}
