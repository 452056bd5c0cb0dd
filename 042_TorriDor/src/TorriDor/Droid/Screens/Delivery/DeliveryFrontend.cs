/*
 * Turns delivery navigation and cart-display requests into actions on the app's current Android
 * screen. Navigation methods start delivery activities, passing only the category or item id as an
 * intent extra. The cart-refresh method posts a message to the current activity's handler. The
 * cart-bar and cart-control methods act only when the current screen is a BaseDelivery and do
 * nothing otherwise.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Menu;
using Android.Content;
using Android.OS;

namespace TorriDor.Droid.Screens.Delivery
{
    public class DeliveryFrontend : IMenuFrontend, IModuleFrontend
    {
        /// <summary>
        /// Re-read on every access, so each call acts on whichever screen the controller holds at
        /// that moment.
        /// </summary>
        static Context Context => LpApplication.ScreenController.Context;

        public void ShowDeliveryOrMenuScreen()
        {
            var intent = new Intent(Context, typeof(DeliveryMenuActivity));
            Context.StartActivity(intent);
        }

        public void ShowDeliveryCategoryScreen(MenuCategory category)
        {
            var intent = new Intent(Context, typeof(DeliveryCategoryActivity));
            // Only the section id is sent, not the category object.
            intent.PutExtra("DELIVERY_CATEGORY_ID", ((BaseSection)category).Id);
            Context.StartActivity(intent);
        }

        public void ShowDeliveryItemScreen(MenuCard menuItem)
        {
            var intent = new Intent(Context, typeof(DeliveryItemActivity));
            intent.PutExtra("DELIVERY_MENU_ITEM_ID", ((BaseCard)menuItem).Id);
            Context.StartActivity(intent);
        }

        public void ShowDeliveryCartScreen()
        {
            var intent = new Intent(Context, typeof(DeliveryCartActivity));
            Context.StartActivity(intent);
        }

        public void UpdateCartListOnDeliveryCartScreen()
        {
            // The message carries no data beyond Arg1 set to 111.
            var msg = new Message
            {
                Arg1 = 111
            };
            ((BaseActivity)Context).Handler.SendMessage(msg);
        }

        public void ShowDeliveryCartPanel()
        {
            // Screens that are not delivery screens ignore the request instead of failing.
            if (!(Context is BaseDelivery)) return;

            var screen = Context as BaseDelivery;
            screen.ShowCartBar();
        }

        public void HideDeliveryCartPanel()
        {
            if (!(Context is BaseDelivery)) return;

            var screen = Context as BaseDelivery;
            screen.HideCartBar();
        }

        public void ShowDeliveryAddToCartControl()
        {
            if (Context is BaseDelivery)
                (Context as BaseDelivery).ShowDeliveryAddToCartControl();
        }

        public void ShowDeliveryAddRemoveControl()
        {
            if (Context is BaseDelivery)
                (Context as BaseDelivery).ShowDeliveryAddRemoveControl();
        }
    }
}
