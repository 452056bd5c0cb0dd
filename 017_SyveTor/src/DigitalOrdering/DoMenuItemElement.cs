/*
 * Wraps a menu item as a main-screen row whose card type is worked out on every read. iOS always
 * gets DoMenuPosition, while other platforms render gift positions as SimpleCardElement and all
 * other items as DoMenuPosition.
 */
using SyveTor.Backend.UI;
using SyveTor.Core;
using SyveTor.DigitalOrdering.Model.Menu.Items;

namespace SyveTor.DigitalOrdering
{
    public class DoMenuItemElement : IMainScreenElement
    {
        public MenuItem MenuItem { get; }
        
        public DoMenuItemElement(MenuItem menuItem)
        {
            MenuItem = menuItem;
        }

        public MainScreenElementType ScreenCardType
        {
            get
            {
                if (Engine.Instance.Platform.PlatformNumber == PlatformType.iOS)
                {
                    return MainScreenElementType.DoMenuPosition;
                }
                else
                {
                    var giftPosition = MenuItem as GiftPosition;
                    if (giftPosition != null)
                    {
                        return MainScreenElementType.SimpleCardElement;
                    }
                    return MainScreenElementType.DoMenuPosition;
                }
            }
        }
    }
}
