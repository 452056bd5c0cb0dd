/*
 * Screens and cart controls that the menu module asks its UI to show or hide.
 */
using SyveTor.Core.Modules;

namespace SyveTor.Menu
{
	public interface IMenuFrontend : IModuleFrontend
	{
		void ShowDeliveryOrMenuScreen();
        void ShowDeliveryCategoryScreen(MenuCategory category);
        void ShowDeliveryItemScreen(MenuCard menuItem);
        void ShowDeliveryCartScreen();
        void ShowDeliveryCartPanel();
        void HideDeliveryCartPanel();
        void ShowDeliveryAddToCartControl();
        void ShowDeliveryAddRemoveControl();
	}
}
