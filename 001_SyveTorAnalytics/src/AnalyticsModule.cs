/*
 * Central analytics fan-out: AnalyticsModule is itself an IAnalyticsTracker and forwards each
 * tracking call, arguments unchanged, to the trackers in Trackers in list order. Each forwarder
 * wraps its whole loop in one try, so an exception from a tracker is logged through LogEventError
 * and never reaches the caller. The trackers after the failing one in the list miss that event.
 * The module also owns the UtmData filled by the register and smart-landings paths and read by
 * sync, and a serializable model holding the install-referrer flag.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Web;
using System.Net;
using SyveTor.Analytics.Model;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using WebRequest = SyveTor.Core.Web.WebRequest;

namespace SyveTor.Analytics
{
    /// <summary>
    /// Model type given to BaseModule. It holds only the install-referrer flag; UTM data lives on
    /// the module instance, not here.
    /// </summary>
    [Serializable]
    public class AnalyticsModel : IModuleModel
    {
        /// <summary>
        /// A constant returned for every instance of this model type.
        /// </summary>
        public int CacheVersion => 9;

        /// <summary>
        /// False until OnSuccesCheckedInstallReferrer sets it; no code here sets it back to false.
        /// </summary>
        public bool IsCheckedInstallReferrer { get; set; }
    }

    public partial class AnalyticsModule : BaseModule<AnalyticsModule, AnalyticsModel>, IAnalyticsTracker
    {
        /// <summary>
        /// The list instance is fixed but its contents are not: callers add trackers, and each
        /// forwarder walks them in insertion order. An empty list makes every tracking call a
        /// no-op.
        /// </summary>
        public IList<IAnalyticsTracker> Trackers { get; } = new List<IAnalyticsTracker>();

        /// <summary>
        /// Shared state, written by ParseUtmParametersIfNeeded and read by the sync handlers, which
        /// also clear its pending flag.
        /// </summary>
        public UtmData UtmData = new UtmData();

        /// <summary>
        /// Reads straight through to the model, so it reflects OnSuccesCheckedInstallReferrer at
        /// once.
        /// </summary>
        public bool IsCheckedInstallReferrer => Model.IsCheckedInstallReferrer;

        /// <summary>
        /// requestTime is passed as is; its unit is left to the receiving trackers.
        /// </summary>
        public void TrackRequest(WebRequest request, HttpStatusCode statusCode, long requestTime)
        {
            // One try around the whole loop: if tracker two of three throws, tracker three never
            // sees this request.
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackRequest(request, statusCode, requestTime);
            }
            catch (Exception e)
            {
                LogEventError("TrackRequest", e);
            }
        }


        /// <summary>
        /// All trackers get the same arguments dictionary instance, so a tracker that changes it
        /// changes what later trackers see.
        /// </summary>
        public void TrackMethod(string className, string method, IDictionary<string, object> arguments)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackMethod(className, method, arguments);
            }
            catch (Exception e)
            {
                LogEventError("TrackMethod", e);
            }
        }

        /// <summary>
        /// The id is only forwarded, not stored, so a tracker added later does not receive ids sent
        /// before it joined.
        /// </summary>
        public void SetUserId(int userId)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.SetUserId(userId);
            }
            catch (Exception e)
            {
                LogEventError("SetUserId", e);
            }
        }

        /// <summary>
        /// Like SetUserId, the partner id is forwarded but not kept.
        /// </summary>
        public void SetPartnerId(int partnerId)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.SetPartnerId(partnerId);
            }
            catch (Exception e)
            {
                LogEventError("SetPartnerId", e);
            }
        }

        /// <summary>
        /// Sets the model flag; calling it again changes nothing further.
        /// </summary>
        public void OnSuccesCheckedInstallReferrer()
        {
            Model.IsCheckedInstallReferrer = true;
        }

        /// <summary>
        /// Every tracker gets the same list reference, not a copy.
        /// </summary>
        public void TrackAddToCart(List<AnalyticItemStructure> items)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackAddToCart(items);
            }
            catch (Exception e)
            {
                LogEventError("TrackAddToCart", e);
            }
        }

        /// <summary>
        /// Describes a single removed item by price, currency and name; no item list is involved.
        /// </summary>
        public void TrackRemoveFromCart(double itemPrice, string currency, string itemName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackRemoveFromCart(itemPrice, currency, itemName);
            }
            catch (Exception e)
            {
                LogEventError("TrackRemoveFromCart", e);
            }
        }

        /// <summary>
        /// Only the total is forwarded, with no item details.
        /// </summary>
        public void TrackCheckout(double totalPrice)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackCheckout(totalPrice);
            }
            catch (Exception e)
            {
                LogEventError("TrackCheckout", e);
            }
        }

        /// <summary>
        /// The items list and total are forwarded together; nothing here checks that the total
        /// matches the items.
        /// </summary>
        public void ViewCartEvent(List<AnalyticItemStructure> items, double priceTotal)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.ViewCartEvent(items, priceTotal);
            }
            catch (Exception e)
            {
                LogEventError("ViewCartEvent", e);
            }
        }

        /// <summary>
        /// Tax and shipping cost are forwarded as separate values alongside the total.
        /// </summary>
        public void BeginCheckoutEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType, double tax, double shippingCost)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.BeginCheckoutEvent(items, totalPrice, paymentType, tax, shippingCost);
            }
            catch (Exception e)
            {
                LogEventError("BeginCheckoutEvent", e);
            }
        }

        /// <summary>
        /// Same list-plus-total shape as ViewCartEvent.
        /// </summary>
        public void AddShippingInfoEvent(List<AnalyticItemStructure> items, double totalPrice)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.AddShippingInfoEvent(items, totalPrice);
            }
            catch (Exception e)
            {
                LogEventError("AddShippingInfoEvent", e);
            }
        }

        /// <summary>
        /// Adds the payment type to the list-plus-total shape.
        /// </summary>
        public void AddPaymentInfoEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.AddPaymentInfoEvent(items, totalPrice, paymentType);
            }
            catch (Exception e)
            {
                LogEventError("AddPaymentInfoEvent", e);
            }
        }

        /// <summary>
        /// The widest event: isOnlinePayment, payment type, tax and shipping all reach each tracker
        /// unchanged.
        /// </summary>
        public void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice, bool isOnlinePayment, string paymentType, double tax, double shippingCost)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.PurchaseAction(items, totalPrice, isOnlinePayment, paymentType, tax, shippingCost);
            }
            catch (Exception e)
            {
                LogEventError("PurchaseAction", e);
            }
        }

        /// <summary>
        /// Takes only the item name; no price or list is passed.
        /// </summary>
        public void TrackUpsellItemClick(string itemName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackUpsellItemClick(itemName);
            }
            catch (Exception e)
            {
                LogEventError("TrackUpsellItemClick", e);
            }
        }

        /// <summary>
        /// Takes no arguments, so trackers receive no context from this call.
        /// </summary>
        public void AppOpenAction()
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.AppOpenAction();
            }
            catch (Exception e)
            {
                LogEventError("AppOpenAction", e);
            }
        }

        /// <summary>
        /// The method string is forwarded as given; no value is checked here.
        /// </summary>
        public void TrackSignUpAction(string method)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackSignUpAction(method);
            }
            catch (Exception e)
            {
                LogEventError("TrackSignUpAction", e);
            }
        }

        /// <summary>
        /// The screen name is passed through without checks.
        /// </summary>
        public void ShowedScreen(string screenName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.ShowedScreen(screenName);
            }
            catch (Exception e)
            {
                LogEventError("ShowedScreen", e);
            }
        }

        /// <summary>
        /// Takes no arguments; the try and log pattern matches the other forwarders.
        /// </summary>
        public void ClickedDoCoupon()
        {

            try
            {
                foreach (var tracker in Trackers)
                    tracker.ClickedDoCoupon();
            }
            catch (Exception e)
            {
                LogEventError("ClickedDoCoupon", e);
            }

        }

        /// <summary>
        /// Only the item name reaches the trackers.
        /// </summary>
        public void ViewItemAction(string itemName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.ViewItemAction(itemName);
            }
            catch (Exception e)
            {
                LogEventError("ViewItemAction", e);
            }
        }

        /// <summary>
        /// Forwards the outlet id string as given.
        /// </summary>
        public void ViewDoMenu(string outletId)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.ViewDoMenu(outletId);
            }
            catch (Exception e)
            {
                LogEventError("ViewDoMenu", e);
            }
        }

        /// <summary>
        /// Forwards both the id and the name, in that order.
        /// </summary>
        public void OpenDoCategory(string id, string name)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.OpenDoCategory(id, name);
            }
            catch (Exception e)
            {
                LogEventError("OpenDoCategory", e);
            }
        }

        /// <summary>
        /// Like TrackAddToCart, every tracker shares one list reference.
        /// </summary>
        public void OpenItemDoCategory(List<AnalyticItemStructure> items)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.OpenItemDoCategory(items);
            }
            catch (Exception e)
            {
                LogEventError("OpenItemDoCategory", e);
            }
        }

        /// <summary>
        /// The order source is forwarded next to the promocode, unchanged.
        /// </summary>
        public void TrackApplyPromocode(string promocode, string orderSource)
        {
            try
            {
                foreach (var tracker in Trackers)

                    tracker.TrackApplyPromocode(promocode, orderSource);
            }
            catch (Exception e)
            {
                LogEventError("TrackApplyPromocode", e);
            }
        }

        /// <summary>
        /// Counterpart of TrackUpsellItemClick, carrying the same single item name.
        /// </summary>
        public void TrackUpsellItemAddToCart(string itemName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackUpsellItemAddToCart(itemName);
            }
            catch (Exception e)
            {
                LogEventError("TrackUpsellItemAddToCart", e);
            }
        }

        /// <summary>
        /// Takes no arguments; nothing here records whether it has already been called.
        /// </summary>
        public void AppFirstLaunch()
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.AppFirstLaunch();
            }
            catch (Exception e)
            {
                LogEventError("AppFirstLaunch", e);
            }
        }

        /// <summary>
        /// Forwards the outlet id and order source as given.
        /// </summary>
        public void TrackQrOrder(string outletId, string orderSource)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackQrOrder(outletId, orderSource);
            }
            catch (Exception e)
            {
                LogEventError("TrackQrOrder", e);
            }
        }

        /// <summary>
        /// The process name is passed through unchecked.
        /// </summary>
        public void TrackSelectDoProcess(string processName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackSelectDoProcess(processName);
            }
            catch (Exception e)
            {
                LogEventError("TrackSelectDoProcess", e);
            }
        }

        /// <summary>
        /// A single place name string is forwarded to every tracker.
        /// </summary>
        public void TrackSelectOutlesOrOutlet(string placeName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackSelectOutlesOrOutlet(placeName);
            }
            catch (Exception e)
            {
                LogEventError("TrackSelectOutlesOrOutlet", e);
            }
        }

        /// <summary>
        /// The selected flag tells trackers whether the modifier was picked or cleared; price and
        /// currency are passed through.
        /// </summary>
        public void TrackSelectModifier(double itemPrice, string currency, string itemName, bool selected)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackSelectModifier(itemPrice, currency, itemName, selected);
            }
            catch (Exception e)
            {
                LogEventError("TrackSelectModifier", e);
            }
        }

        /// <summary>
        /// The step number arrives as a string and is forwarded without parsing.
        /// </summary>
        public void TrackComboNextStep(string stepNumber, string stepName)

        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackComboNextStep(stepNumber, stepName);
            }
            catch (Exception e)
            {
                LogEventError("TrackComboNextStep", e);
            }
        }

        /// <summary>
        /// Forwards the payment method name as given.
        /// </summary>
        public void TrackSelectPaymentMethod(string methodName)
        {
            try
            {
                foreach (var tracker in Trackers)
                    tracker.TrackSelectPaymentMethod(methodName);
            }
            catch (Exception e)
            {
                LogEventError("TrackSelectPaymentMethod", e);
            }
        }

        /// <summary>
        /// Each forwarder passes its own method name, so a failure in TrackCheckout logs
        /// "LogTracker TrackCheckout exception: " with the exception attached.
        /// </summary>
        private void LogEventError(string log, Exception e)
        {
            LpLogger.LOG_E("LogTracker " + log + " exception: ", e);
        }
    }
}
