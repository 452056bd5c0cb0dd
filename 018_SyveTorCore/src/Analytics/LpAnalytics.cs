/*
 * Static front door for analytics: each method looks up the current IAnalyticsTracker module and
 * forwards the event to it, or does nothing when no tracker is available. Decimal amounts are cast
 * to double on the way through, and category ids are rewritten before being sent. TrackEvent is
 * the exception: it never reaches a tracker and only writes a debug log line. AnalyticsAttribute
 * reaches the tracker through TrackMethod.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using WebRequest = SyveTor.Core.Web.WebRequest;

namespace SyveTor.Core.Analytics
{
    public static class LpAnalytics
    {
        /// <summary>
        /// This is an expression-bodied getter, so the module is resolved again on every access; a
        /// tracker registered later is picked up. When the lookup yields null, each ?. call below
        /// becomes a no-op.
        /// </summary>
        private static IAnalyticsTracker Instance => Engine.Instance.GetModule<IAnalyticsTracker>();


        public static void TrackAddToCart(List<AnalyticItemStructure>items)
        {
            Instance?.TrackAddToCart(items);
        }

        public static void TrackRemoveFromCart(decimal itemPrice, string currency, string itemName)
        {
            // Casting decimal to double can round; 19.99m becomes the nearest double to 19.99.
            Instance?.TrackRemoveFromCart((double)itemPrice, currency, itemName);
        }

        public static void TrackCheckout(decimal totalPrice)
        {
            Instance?.TrackCheckout((double)totalPrice);
        }

        public static void TrackUpsellItemClick(string itemName)
        {
            Instance?.TrackUpsellItemClick(itemName);
        }

        public static void TrackRequest(WebRequest request, HttpStatusCode statusCode, long requestTime)
        {
            Instance?.TrackRequest(request, statusCode, requestTime);
        }

        /// <summary>
        /// The null check guards both calls, and the partner id is always taken from Engine
        /// configuration rather than from a caller.
        /// </summary>
        public static void SetUserInfo(int userId)
        {
            if (Instance != null)
            {
                Instance?.SetUserId(userId);
                Instance?.SetPartnerId(Engine.Instance.Configuration.PartnerId);
            }
        }

        public static void AppOpenAction()
        {
            Instance?.AppOpenAction();
        }

        public static void ShowedScreen(string screenName)
        {
            Instance?.ShowedScreen(screenName);
        }

        public static void SignUpAction(string method)
        {
            Instance?.TrackSignUpAction(method);
        }

        public static void ViewCartEvent(List<AnalyticItemStructure> items, decimal totalPrice)
        {
            Instance?.ViewCartEvent(items, (double)totalPrice);
        }

        /// <summary>
        /// Only totalPrice needs the decimal-to-double cast; tax and shippingCost are already
        /// double.
        /// </summary>
        public static void BeginCheckoutEvent(List<AnalyticItemStructure> items, decimal totalPrice, string paymentType, double tax, double shippingCost)
        {
            Instance?.BeginCheckoutEvent(items, (double)totalPrice, paymentType, tax, shippingCost);
        }

        public static void AddShippingInfoEvent(List<AnalyticItemStructure> items, decimal totalPrice)
        {
            Instance?.AddShippingInfoEvent(items, (double)totalPrice);
        }

        public static void AddPaymentInfoEvent(List<AnalyticItemStructure> items, decimal totalPrice, string paymentType)
        {
            Instance?.AddPaymentInfoEvent(items, (double)totalPrice, paymentType);
        }

        public static void PurchaseAction(List<AnalyticItemStructure> items, decimal totalPrice, bool isOnlinePayment, string paymentType, double tax, double shippingCost)
        {
            Instance?.PurchaseAction(items, (double)totalPrice, isOnlinePayment, paymentType, tax, shippingCost);
        }

        public static void ClickedDoCoupon()
        {
            Instance?.ClickedDoCoupon();
        }

        public static void ViewItemAction(string name)
        {
            Instance?.ViewItemAction(name);
        }

        public static void OpenItemDoCategory(List<AnalyticItemStructure> items)
        {
            Instance?.OpenItemDoCategory(items);
        }

        public static void OpenDoCategory(string id, string name) 
        {
            // Calling the extension method on a null id does not throw, because the helper returns
            // null and empty ids unchanged.
            Instance?.OpenDoCategory(id.FixAnalyticsLimitsForId(), name);
        }

        public static void ViewDoMenu(string outletId)
        {
            Instance?.ViewDoMenu(outletId);
        }

        /// <summary>
        /// Target of the AnalyticsAttribute advice; className is the declaring type's short name.
        /// </summary>
        public static void TrackMethod(string className, string method, IDictionary<string, object> arguments)
        {
            Instance?.TrackMethod(className, method, arguments);
        }

        /// <summary>
        /// Private extension, usable only inside this class. For example, "a1-b2" becomes
        /// "id_a1_b2": every hyphen is replaced and the prefix is added.
        /// </summary>
        private static string FixAnalyticsLimitsForId(this string incomingId)
        {
            if (string.IsNullOrEmpty(incomingId))
            {
                return incomingId;
            }
            var id = "id_" + incomingId?.Replace("-", "_");
            return id;
        }

        /// <summary>
        /// An event no tracker has a method for goes to the log.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties)
        {
            // properties must not be null, because Select is called on it. For example, name "x"
            // with {a=1, b=2} logs "[x] a=1, b=2".
            LpLogger.LOG_D($"[{name}] " + string.Join(", ", properties.Select(pair => pair.Key + "=" + pair.Value)));
        }

        public static void AppFirstLaunch()
        {
            Instance?.AppFirstLaunch();
        }

        /// <summary>
        /// orderSource may be omitted and then reaches the tracker as null.
        /// </summary>
        public static void TrackApplyPromocode(string promocode, string orderSource = null)
        {
            Instance?.TrackApplyPromocode(promocode, orderSource);
        }

        public static void TrackUpsellItemAddToCart(string itemName)
        {
            Instance?.TrackUpsellItemAddToCart(itemName);
        }

        public static void TrackQrOrder(string outletId, string orderSource)
        {
            Instance?.TrackQrOrder(outletId, orderSource);
        }

        public static void TrackSelectDoProcess(string processName)
        {
            Instance?.TrackSelectDoProcess(processName);
        }

        public static void TrackSelectOutlesOrOutlet(string placeName)
        {
            Instance?.TrackSelectOutlesOrOutlet(placeName);
        }

        /// <summary>
        /// itemPrice is already double here, unlike the decimal prices elsewhere in this class.
        /// </summary>
        public static void TrackSelectModifier(double itemPrice, string currency, string itemName, bool selected)
        {
            Instance?.TrackSelectModifier(itemPrice, currency, itemName, selected);
        }

        public static void TrackComboNextStep(string stepNumber, string stepName)
        {
            Instance?.TrackComboNextStep(stepNumber, stepName);
        }

        public static void TrackSelectPaymentMethod(string methodName)
        {
            Instance?.TrackSelectPaymentMethod(methodName);
        }
    }

}
