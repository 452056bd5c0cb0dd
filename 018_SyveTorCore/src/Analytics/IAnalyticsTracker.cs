/*
 * Contract for the analytics module that LpAnalytics looks up from the Engine and forwards every
 * call to. Each member reports one app event: launch, screen views, menu and category browsing,
 * cart changes, the checkout steps and purchase, promocodes, upsells, modifier and payment
 * choices, web requests and reflected method calls. Prices arrive as double because LpAnalytics
 * converts its decimal amounts before calling in.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Web;
using System.Collections.Generic;
using System.Net;
using WebRequest = SyveTor.Core.Web.WebRequest;

namespace SyveTor.Core.Analytics
{
    public interface IAnalyticsTracker
    {
        void AppOpenAction();

        void AppFirstLaunch();

        void TrackSignUpAction(string method);

        void ShowedScreen(string screenName);

        void ClickedDoCoupon();

        void OpenDoCategory(string id, string name);

        void OpenItemDoCategory(List<AnalyticItemStructure>items);

        void ViewDoMenu(string outletId);

        /// <summary>
        /// totalPrice is converted from decimal by LpAnalytics; tax and shippingCost are passed
        /// through unchanged.
        /// </summary>
        void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice, bool isOnlinePayment, string paymentType, double tax, double shippingCost);

        void TrackApplyPromocode(string promocode, string orderSource);

        void ViewItemAction(string itemName);

        void TrackRemoveFromCart(double itemPrice, string currency, string itemName);

        void TrackAddToCart(List<AnalyticItemStructure> items);

        void ViewCartEvent(List<AnalyticItemStructure> items, double totalPrice);

        void BeginCheckoutEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType, double tax, double shippingCost);

        void AddShippingInfoEvent(List<AnalyticItemStructure> items, double totalPrice);

        void AddPaymentInfoEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType);

        /// <summary>
        /// requestTime is a long passed through unchanged from LpAnalytics.TrackRequest.
        /// </summary>
        void TrackRequest(WebRequest request, HttpStatusCode statusCode, long requestTime);

        /// <summary>
        /// LpAnalytics.SetUserInfo calls this immediately before SetPartnerId, on the same tracker.
        /// </summary>
        void SetUserId(int userId);

        void SetPartnerId(int partnerId);

        void TrackUpsellItemClick(string itemName);

        void TrackUpsellItemAddToCart(string itemName);

        void TrackCheckout(double totalPrice);

        /// <summary>
        /// Fed by AnalyticsAttribute with a parameter-name to argument-value map; the values are
        /// null under ArgumentNamesOnly.
        /// </summary>
        void TrackMethod(string className, string method, IDictionary<string, object> arguments);

        void TrackQrOrder(string outletId, string orderSource);

        void TrackSelectDoProcess(string processName);

        void TrackSelectOutlesOrOutlet(string placeName);

        void TrackSelectModifier(double itemPrice, string currency, string itemName, bool selected);

        void TrackComboNextStep(string stepNumber, string stepName);

        void TrackSelectPaymentMethod(string methodName);
    }
}
