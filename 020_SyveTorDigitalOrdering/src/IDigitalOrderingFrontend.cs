/*
 * Declares the screens and messages a digital ordering front end must show, on top of the general
 * module front end. They cover menu browsing, item, cart, checkout, order status and history,
 * delivery and pickup maps, QR scanning, search and chooser prompts. Only signatures are given, so
 * callers depend on this interface and the concrete front end decides how each screen appears.
 */
#nullable disable
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Model.Menu;
using SyveTor.DigitalOrdering.Model.Menu.Items;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.DigitalOrdering.Utils;
using SyveTor.Loyalty.Model;
using SyveTor.Messages.ChooserMessages;
using SyveTor.Partner;

namespace SyveTor.DigitalOrdering
{
    public interface IDigitalOrderingFrontend : IModuleFrontend
    {
        void ShowAvailabilityInfoHint(AvailabilityInfo info);
        void ShowDigitalOrderingMenuScreen(string categoryId = "");
        void ShowDoCategoryScreen(Category category);
        /// <summary>
        /// isUpsellItem and isChangeItemFlow default to false, so a plain call opens the item
        /// screen with neither flag set.
        /// </summary>
        void ShowDoMenuItemScreen(string positionId, bool isUpsellItem = false, bool isChangeItemFlow = false);
        void ShowDoCartScreen();
        
        void ShowStatusScreen(CommonAction commonAction);

        void ShowSubscriptionStatusScreen(CommonAction commonAction);
        void ShowDoOrderScreen(DOPaidOrder doPaidOrder);
        void ShowDoSelectProcessMessage();
        void ShowCallToActionMessage(string uuid, CallToActionType callToActionType);
        void ShowOrdersHistoryScreen();
        void ShowDoDeliveryMapScreen(DOProcess process);

        /// <summary>
        /// isReturnBack has no default, so every pickup map call must pass it.
        /// </summary>
        void ShowDoPickupMapScreen(DOProcess process, bool isReturnBack);
        void ShowChooserMessage(ChooserMessage message);
        void ShowChooserBottomSheetMessage(ChooserMessage message);
        void ShowCheckoutScreen();
        void ShowSubscriptionCheckoutScreen();
        void ShowAddressApartmentError(string errorText);

        void ShowScanQrCodeScreen();

        void ShowDoMenuSearchScreen();

        void ShowDoMultibrandScreen(Place place);

        void ShowQuicklyOrderToLastAddressMessage(IList<ChooserActionItem> chooserActionItems);

        void ShowPresentRedeemSelectionMessage(Present present);
        
        /// <summary>
        /// Overloaded with a parameterless version below; the call chosen depends on whether a
        /// category id is passed.
        /// </summary>
        void ShowRootMenu(string categoryId);
        
        void ShowRootMenu();

        void ShowRootCategory(Category category);
    }
}
