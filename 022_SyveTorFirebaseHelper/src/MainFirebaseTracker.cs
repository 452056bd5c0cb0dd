/*
 * Turns generic method-call and web-request tracking into named events with string properties, and
 * leaves every specific app action as an empty virtual method. TrackMethod and TrackRequest each
 * build a property dictionary and pass it to TrackEvent. TrackEvent is empty here, so these events
 * reach nothing until a subclass overrides it. The overloads taking an argument dictionary or a
 * request object reduce their input and delegate to the main overloads. No state is kept between
 * calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using SyveTor.Core.Analytics;
using SyveTor.Core.Model;

namespace SyveTor.FirebaseHelper
{
    public class MainFirebaseTracker : IAnalyticsTracker
    {
        public virtual void SetPartnerId(int partnerId)
        {
        }

        public virtual void SetUserId(int userId)
        {
        }

        /// <summary>
        /// TrackMethod and TrackRequest both end here, so overriding this one method is enough to
        /// send their events anywhere; properties defaults to null.
        /// </summary>
        public virtual void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
        }

        public void TrackMethod(string className, string name, object[] arguments)
        {
            var properties = new Dictionary<string, string>
            {
                { "Class", className },
                { "Method", name },
            };

            // Controller classes also get a Module entry, e.g. "OrderController" gives Module
            // "Order"; Replace removes every occurrence of "Controller", not only a trailing one.
            if (className.Contains("Controller"))
            {
                var module = className.Replace("Controller", "");
                properties.Add("Module", module);
            }
            
            // Each argument becomes a key "Arg 0", "Arg 1" and so on, so keys never collide with
            // each other or with Class, Method or Module. Interpolation turns a null argument into
            // an empty string, but a null arguments array throws on Length.
            for (int i = 0; i < arguments.Length; i++)
            {
                var argument = arguments[i];
                properties.Add($"Arg {i}", $"{argument}");
            }

            TrackEvent("Method call", properties);
        }

        public void TrackRequest(string name, HttpStatusCode statusCode, long requestTime)
        {
            // Each branch compares against an exclusive upper bound, so 150 gives "100 - 200", 200
            // gives "200 - 400", and 1600 or more keeps this default. Negative values fall into "<
            // 100".
            var requestTimeValue = "> 1600";

            if (requestTime < 100)
                requestTimeValue = "< 100";
            else if (requestTime < 200)
                requestTimeValue = "100 - 200";
            else if (requestTime < 400)
                requestTimeValue = "200 - 400";
            else if (requestTime < 600)
                requestTimeValue = "400 - 600";
            else if (requestTime < 800)
                requestTimeValue = "600 - 800";
            else if (requestTime < 1000)
                requestTimeValue = "800 - 1000";
            else if (requestTime < 1200)
                requestTimeValue = "1000 - 1200";
            else if (requestTime < 1400)
                requestTimeValue = "1200 - 1400";
            else if (requestTime < 1600)
                requestTimeValue = "1400 - 1600";

            // For a defined status code, ToString gives the enum name (e.g. "OK"); for an
            // undefined value it gives the number.
            var properties = new Dictionary<string, string>
            {
                { "Return Code", statusCode.ToString() },
                { "Name", name },
                { "Request Time", requestTimeValue },
            };
            TrackEvent("Request", properties);
        }

        /// <summary>
        /// Only the dictionary's values are passed, in its enumeration order, so the argument names
        /// are lost and show up as "Arg 0", "Arg 1" and so on.
        /// </summary>
        public void TrackMethod(string className, string method, IDictionary<string, object> arguments)
            => TrackMethod(className, method, arguments.Values.ToArray());

        /// <summary>
        /// Named after the request's runtime type without "Request", e.g. LoginRequest is "Login".
        /// </summary>
        public void TrackRequest(SyveTor.Core.Web.WebRequest request, HttpStatusCode statusCode, long requestTime)
            => TrackRequest(request.GetType().Name.Replace("Request", ""), statusCode, requestTime);

        /// <summary>
        /// These action hooks do nothing here; a subclass overrides only the ones it reports.
        /// </summary>
        public virtual void AppOpenAction() { }
        public virtual void AppFirstLaunch() { }
        public virtual void TrackSignUpAction(string method) { }
        public virtual void ShowedScreen(string screenName) { }
        public virtual void ClickedDoCoupon() { }
        public virtual void OpenDoCategory(string id, string name) { }
        public virtual void OpenItemDoCategory(List<AnalyticItemStructure> items) { }
        public virtual void ViewDoMenu(string outletId) { }
        public virtual void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice, bool isOnlinePayment, string paymentType, double tax, double shippingCost) { }
        public virtual void TrackApplyPromocode(string promocode, string orderSource) { }
        public virtual void ViewItemAction(string itemName) { }
        public virtual void TrackRemoveFromCart(double itemPrice, string currency, string itemName) { }
        public virtual void TrackAddToCart(List<AnalyticItemStructure> items) { }
        public virtual void ViewCartEvent(List<AnalyticItemStructure> items, double totalPrice) { }
        public virtual void BeginCheckoutEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType, double tax, double shippingCost) { }
        public virtual void AddShippingInfoEvent(List<AnalyticItemStructure> items, double totalPrice) { }
        public virtual void AddPaymentInfoEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType) { }
        public virtual void TrackUpsellItemClick(string itemName) { }
        public virtual void TrackUpsellItemAddToCart(string itemName) { }
        public virtual void TrackCheckout(double totalPrice) { }
        public virtual void TrackQrOrder(string outletId, string orderSource) { }
        public virtual void TrackSelectDoProcess(string processName) { }
        public virtual void TrackSelectOutlesOrOutlet(string placeName) { }
        public virtual void TrackSelectModifier(double itemPrice, string currency, string itemName, bool selected) { }
        public virtual void TrackComboNextStep(string stepNumber, string stepName) { }
        public virtual void TrackSelectPaymentMethod(string methodName) { }
    }
}
