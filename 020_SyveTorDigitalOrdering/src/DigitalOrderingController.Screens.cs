using System;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.Loyalty.Model;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// The controller's short ways to the module's current order and to the frontend's screens.
    /// </summary>
    public partial class DigitalOrderingController
    {
        public DigitalOrderingController(IDigitalOrderingFrontend frontend) : base(frontend)
        {
        }

        public DOOrder CurrentOrder => Module.CurrentOrder;

        public void ShowDoCartScreen()
        {
            Frontend.ShowDoCartScreen();
        }

        /// <summary>
        /// The delivery map for delivery and catering, the outlets map otherwise.
        /// </summary>
        public void ShowDoMapScreen(DOProcess process, bool isReturnBack)
        {
            if (process.Type.IsDeliveryOrCatering())
                Frontend.ShowDoDeliveryMapScreen(process);
            else
                Frontend.ShowDoPickupMapScreen(process, isReturnBack);
        }

        public void ShowDoMultibrandScreen(Place place)
        {
            Frontend.ShowDoMultibrandScreen(place);
        }

        public void ShowOrdersHistory()
        {
            Frontend.ShowOrdersHistoryScreen();
        }

        public void ShowQrCodeScanner()
        {
            Frontend.ShowScanQrCodeScreen();
        }

        public void ShowPresentRedeemSelectionMessage(Present present)
        {
            Frontend.ShowPresentRedeemSelectionMessage(present);
        }

        public void ShowAddressApartmentError(string errorText)
        {
            Frontend.ShowAddressApartmentError(errorText);
        }

        /// <summary>
        /// The digital ordering card on the main screen starts an order: the process choice.
        /// </summary>
        public async void OnClickCard()
        {
            await TryToShowSelectProcessScreen();
        }

        /// <summary>
        /// The status screen of a paid order.
        /// </summary>
        public void ShowStatusScreen(DOPaidOrder order)
        {
            Frontend.ShowDoOrderScreen(order);
        }

        public void ShowMessageAboutChangeOrderTime(TimeSpan time)
        {
            ShowPopup(string.Format(I18N.DO_TIME_CHANGED, LpDateTime.TimeToStringCurrentFormat(time)));
        }

        /// <summary>
        /// No more of a gift can go into the order.
        /// </summary>
        public void ShowMaxCountErrorMessage(bool isOnlyOneAllowed)
        {
            ShowPopup(I18N.MAX_PRESENTS_NUMBER_IN_CART_REACHED);
        }
    }
}
