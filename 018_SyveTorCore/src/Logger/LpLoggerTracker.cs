/*
 * Analytics tracker that turns every event into a log line instead of sending it anywhere. Method
 * and request tracking go out at debug level; all other events pass through LogEvent at info
 * level, which appends the current partner and client ids. Several events also append the UTM
 * parameters held in UtmParametersDictionary, which callers set from outside. Item lists are
 * rendered with Newtonsoft JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using SyveTor.Core.Analytics;
using SyveTor.Core.Model;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using Newtonsoft.Json;

namespace SyveTor.Core.Logger
{
    public class LpLoggerTracker : IAnalyticsTracker
    {
        private Dictionary<object, object> _utmParametersDictionary;

        public Dictionary<object, object> UtmParametersDictionary
        {
            get => _utmParametersDictionary;
            set => _utmParametersDictionary = value;
        }

        /// <summary>
        /// Expression-bodied, so the ids are read from Engine on every call and always reflect the
        /// current configuration and credentials. The leading space produces a double space after
        /// the event text.
        /// </summary>
        private static string _partnerAndClientIdString => $" PID={Engine.Instance.Configuration.PartnerId} CID={Engine.Instance.Credentials.PublicId}";

        public void TrackMethod(string className, string method, IDictionary<string, object> arguments)
        {
            // Only argument values are joined, not their names, for example "[Cart] Add 3, abc".
            LpLogger.LOG_D("[" + className + "] " + method + " " + string.Join(", ", arguments.Values));
        }

        public void TrackRequest(Web.WebRequest request, HttpStatusCode statusCode, long requestTime)
        {
            LpLogger.LOG_D(request + $". Server sent response [{statusCode}], " + $"request_time: {requestTime}");
        }

        /// <summary>
        /// Both setters do nothing, because the ids in each line come from Engine at log time.
        /// </summary>
        public void SetUserId(int userId) { }

        public void SetPartnerId(int partnerId) { }

        public void TrackAddToCart(List<AnalyticItemStructure> items)
        {
            // Only the first item is logged; the list must be non-empty, since First throws on an
            // empty list.
            var first = items.First();
            LogEvent($"TrackAddToCart, parameters: {JsonConvert.SerializeObject(first)}" + GetUtmParametersLog());
        }

        public void TrackRemoveFromCart(double itemPrice, string currency, string name)
        {
            LogEvent($"TrackRemoveFromCart, parameters: name = {name} itemPrice = {itemPrice}{currency}");
        }

        public void TrackCheckout(double totalPrice)
        {
            LogEvent($"TrackCheckout, parameters: totalPrice = {totalPrice}");
        }

        public void TrackUpsellItemClick(string itemName)
        {
            LogEvent($"TrackUpsellItemClick, parameters: itemName = {itemName}");
        }

        public void AppOpenAction()
        {
            LogEvent("AppOpenAction" + GetUtmParametersLog());
        }

        public void AppFirstLaunch()
        {
            LogEvent("AppFirstLaunch");
        }

        public void TrackSignUpAction(string method)
        {
            LogEvent($"TrackSignUpAction, parameters: method = {method}" + GetUtmParametersLog());
        }

        public void ShowedScreen(string screenName)
        {
            LogEvent($"ShowedScreen, parameters: screenName = {screenName}");
        }

        public void ClickedDoCoupon()
        {
            LogEvent("ClickedDoCoupon");
        }

        public void OpenDoCategory(string id, string name)
        {
            LogEvent($"OpenDoCategory, parameters: id = {id} name = {name}" + GetUtmParametersLog());
        }

        public void OpenItemDoCategory(List<AnalyticItemStructure> items)
        {
            // As with TrackAddToCart, only the first item appears and an empty list throws.
            var first = items.First();
            LogEvent($"OpenItemDoCategory, parameters: {JsonConvert.SerializeObject(first)}" + GetUtmParametersLog());
        }

        public void ViewDoMenu(string outletId)
        {
            LogEvent("ViewDoMenu, OID=" + outletId + GetUtmParametersLog());
        }

        public void ViewCartEvent(List<AnalyticItemStructure> items, double totalPrice)
        {
            // Unlike the single-item events, the whole list is serialized here.
            LogEvent($"ViewCartEvent, parameters: totalPrice = {totalPrice}, " +
                     $"params = {JsonConvert.SerializeObject(items)}" + GetUtmParametersLog());
        }

        public void BeginCheckoutEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType, double tax, double shippingCost)
        {
            LogEvent($"BeginCheckoutEvent, parameters: totalPrice = {totalPrice}, paymentType = {paymentType}, " +
                     $"shippingCost = {shippingCost}, tax = {tax}, items = {JsonConvert.SerializeObject(items)}" + GetUtmParametersLog());
        }

        public void AddShippingInfoEvent(List<AnalyticItemStructure> items, double totalPrice)
        {
            LogEvent($"AddShippingInfoEvent, parameters: totalPrice = {totalPrice}, " +
                     $"items = {JsonConvert.SerializeObject(items)}" + GetUtmParametersLog());
        }

        public void AddPaymentInfoEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType)
        {
            LogEvent($"AddPaymentInfoEvent, parameters: totalPrice = {totalPrice}, paymentType = {paymentType}, " +
                     $"items = {JsonConvert.SerializeObject(items)}" + GetUtmParametersLog());
        }

        public void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice, bool isOnlinePayment,
                                   string paymentType, double tax, double shippingCost)
        {
            LogEvent($"PurchaseAction, parameters: totalPrice = {totalPrice}, isOnline: {isOnlinePayment}, " +
                     $"paymentType = {paymentType}, tax = {tax}, shippingCost = {shippingCost}," +
                     $"params = {JsonConvert.SerializeObject(items)}" + GetUtmParametersLog());
        }

        public void ViewItemAction(string itemName)
        {
            LogEvent($"ViewItemAction, parameters: itemName = {itemName}");
        }

        public void TrackApplyPromocode(string promocode, string orderSource)
        {
            LogEvent($"TrackApplyPromocode, parameters: entered promocode \"{promocode}\"; orderSource \"{orderSource}\"" + GetUtmParametersLog());
        }

        public void TrackUpsellItemAddToCart(string itemName)
        {
            LogEvent($"TrackUpsellItemAddToCart, parameters: itemName = {itemName}");
        }

        public void TrackQrOrder(string outletId, string orderSource)
        {
            LogEvent("TrackQrOrder: Order via QR was made, OID=" + outletId + ", orderSource = " + orderSource + GetUtmParametersLog());
        }

        public void TrackSelectDoProcess(string processName)
        {
            LogEvent($"TrackSelectDoProcess, parameters: name = {processName}");
        }

        public void TrackSelectOutlesOrOutlet(string placeName)
        {
            LogEvent($"TrackSelectOutlesOrOutlet, parameters: name = {placeName}");
        }

        public void TrackSelectModifier(double itemPrice, string currency, string itemName, bool selected)
        {
            // Selection state is written as text so one event name covers both selecting and
            // unselecting.
            var state = selected ? "Selected" : "Unselected";
            LogEvent($"TrackSelectModifier, State: {state}; parameters: name = {itemName} itemPrice = {itemPrice.ToString()}{currency}");
        }

        public void TrackComboNextStep(string stepNumber, string stepName)
        {
            LogEvent($"TrackComboNextStep: Next Step selected. Position: {stepNumber}, Name: {stepName}");
        }

        public void TrackSelectPaymentMethod(string methodName)
        {
            LogEvent($"TrackSelectPaymentMethod, parameters: name = {methodName}");
        }

        /// <summary>
        /// Every event line gets the same prefix and the id suffix, for example "LogTracker
        /// AppFirstLaunch  PID=5 CID=42". Any UTM text built by the caller lands before the ids.
        /// </summary>
        private void LogEvent(string log)
        {
            LpLogger.LOG_I("LogTracker " + log + " " + _partnerAndClientIdString);
        }

        /// <summary>
        /// Builds the UTM suffix that callers append to the event text. For entries {a: 1, b: 2}
        /// the loop yields ". Utm parameters: a: 1, b: 2," and TrimEnd drops the final comma.
        /// </summary>
        private string GetUtmParametersLog()
        {
            // With no parameters the suffix is empty, so the event text is unchanged.
            if (UtmParametersDictionary.IsNullOrEmpty())
                return string.Empty;
            
            var utmParameters = ". Utm parameters:";
            foreach (var param in UtmParametersDictionary)
            {
                utmParameters += $" {param.Key}: {param.Value},";
            }
            return utmParameters.TrimEnd(',');
        }
    }
}
