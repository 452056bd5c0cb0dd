/*
 * Sends app analytics to App Center Analytics as named events that carry string-only properties.
 * TrackMethod and TrackRequest build property dictionaries and hand them to TrackEvent, the single
 * point that calls Analytics.TrackEvent. SetUserId and SetPartnerId attach identity to the App
 * Center SDK itself rather than to individual events. The class holds no state of its own.
 */
using System.Collections.Generic;
using System.Net;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using SyveTor.Core.Analytics;
using SyveTor.Core.Model;

namespace SyveTor.AppCenterHelper
{
    public class AppCenterTracker : IAnalyticsTracker
    {
        /// <summary>
        /// A null properties dictionary is passed on unchanged to Analytics.TrackEvent.
        /// </summary>
        public void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(name, properties);
        }
        public void TrackMethod(string className, string method, IDictionary<string, object> arguments)
        {
            var prop = new Dictionary<string, string>
            {
                {"Class", className},
                {"Method", method},
            };
            // The check is case-sensitive, and Replace removes every occurrence, so
            // "OrdersController" gives Module "Orders".
            if (className.Contains("Controller"))
            {
                var moduleName = className.Replace("Controller", "");
                prop.Add("Module", moduleName);
            }

            // Dictionary.Add throws ArgumentException if an argument key is already present, such
            // as "Class", "Method" or, for controllers, "Module". A null arguments dictionary
            // makes the foreach throw. Interpolating a null value gives an empty string.
            foreach(var kvp in arguments)
                prop.Add(kvp.Key, $"{kvp.Value}");

            TrackEvent("Method call", prop);
        }

        public void TrackRequest(SyveTor.Core.Web.WebRequest request, HttpStatusCode statusCode, long requestTime)
        {
            // This default covers every value of 1600 or more, because no case below matches those
            // values and so none overwrites it.
            string durationRange = "> 1600";
            // The guards are tested top to bottom, so each bucket includes its lower bound. For
            // example, 450 fails the tests for < 100, < 200 and < 400 and then matches < 600,
            // giving "400 - 600". Exactly 100 gives "100 - 200", and negative values give "< 100".
            switch (requestTime)
            {
                case var _ when requestTime < 100:
                    durationRange = "< 100";
                    break;
                case var _ when requestTime < 200:
                    durationRange = "100 - 200";
                    break;
                case var _ when requestTime < 400:
                    durationRange = "200 - 400";
                    break;
                case var _ when requestTime < 600:
                    durationRange = "400 - 600";
                    break;
                case var _ when requestTime < 800:
                    durationRange = "600 - 800";
                    break;
                case var _ when requestTime < 1000:
                    durationRange = "800 - 1000";
                    break;
                case var _ when requestTime < 1200:
                    durationRange = "1000 - 1200";
                    break;
                case var _ when requestTime < 1400:
                    durationRange = "1200 - 1400";
                    break;
                case var _ when requestTime < 1600:
                    durationRange = "1400 - 1600";
                    break;
            }

            // This uses the runtime type, so a derived class is named by its own type name, for
            // example "LoginRequest" becomes "Login".
            var apiName = request.GetType().Name.Replace("Request", "");

            var props = new Dictionary<string, string>
            {
                {"Return Code" ,statusCode.ToString()},
                {"Name", apiName},
                {"Request Time", durationRange},
            };
            TrackEvent("Request", props);
        }

        public void SetUserId(int userId)
        {
            // The user ID is passed as its decimal string, because AppCenter.SetUserId takes a
            // string.
            AppCenter.SetUserId(userId.ToString());
        }

        public void SetPartnerId(int partnerId)
        {
            // The partner ID is set as a custom property on the App Center installation, so it is
            // not attached to individual events.
            var properties = new CustomProperties();
            properties.Set("PartnerId", partnerId.ToString());
            AppCenter.SetCustomProperties(properties);
        }

        public void TrackCheckout(double totalPrice)
        {
            
        }

        public void TrackUpsellItemClick(string itemName)
        {
            
        }

        public void AppOpenAction()
        {
        }

        public void AppFirstLaunch()
        {
        }

        public void TrackSignUpAction(string method)
        {
        }

        public void ClickedDoCoupon()
        {
        }

        public void ShowedScreen(string screenName)
        {
        }

        public void OpenDoCategory(string id, string name)
        {
        }

        public void OpenItemDoCategory(List<AnalyticItemStructure> items)
        {
        }

        public void TrackAddToCart(List<AnalyticItemStructure> items)
        {
        }

        public void TrackRemoveFromCart(double itemPrice, string currency, string itemName)
        {
        }

        public void ViewDoMenu(string outletId)
        {
        }

        public void ViewCartEvent(List<AnalyticItemStructure> items, double totalPrice)
        {
        }

        public void BeginCheckoutEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType, double tax,
            double shippingCost)
        {
        }

        public void AddShippingInfoEvent(List<AnalyticItemStructure> items, double totalPrice)
        {
        }

        public void AddPaymentInfoEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType)
        {
        }

        public void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice, bool isOnlinePayment, string paymentType,
            double tax, double shippingCost)
        {
        }

        public void ViewItemAction(string itemName)
        {
        }

        public void TrackApplyPromocode(string promocode, string orderSource)
        {
        }

        public void TrackUpsellItemAddToCart(string itemName)
        {
        }

        public void TrackQrOrder(string outletId, string orderSource)
        {
        }

        public void TrackSelectDoProcess(string processName)
        {
        }

        public void TrackSelectOutlesOrOutlet(string placeName)
        {
        }

        public void TrackSelectModifier(double itemPrice, string currency, string itemName, bool selected)
        {
        }

        public void TrackComboNextStep(string stepNumber, string stepName)
        {
        }

        public void TrackSelectPaymentMethod(string methodName)
        {
        }
    }
}
