/*
 * Defines an abstract analytics tracker base that fulfils IAnalyticsTracker in two ways. Some
 * events are abstract and must be written by each subclass. The rest have empty, non-virtual
 * bodies, so calls to them do nothing and a subclass cannot override them. A protected helper lets
 * subclasses append the UTM values held by the shared AnalyticsModule instance to their event
 * parameters.
 */
using SyveTor.Core.Analytics;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.Analytics;
using System.Collections.Generic;
using SyveTor.Core.Model;
using System.Net;
using WebRequest = SyveTor.Core.Web.WebRequest;

namespace SyveTor.AdjustHelper
{
    public abstract class MainAdjustTracker : IAnalyticsTracker
    {
        /// <summary>
        /// Every concrete tracker must supply these abstract events; all other interface members
        /// here are already handled.
        /// </summary>
        public abstract void AppFirstLaunch();
        public abstract void AppOpenAction();
        public abstract void TrackSignUpAction(string method);
        public abstract void OpenItemDoCategory(List<AnalyticItemStructure> items);
        /// <summary>
        /// Empty body, so checkout-start events are dropped for every subclass.
        /// </summary>
        public void BeginCheckoutEvent(List<AnalyticItemStructure> items, double totalPrice,
            string paymentType, double tax, double shippingCost)
        {
        }
        public abstract void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice,
            bool isOnlinePayment, string paymentType, double tax, double shippingCost);

        public void AddShippingInfoEvent(List<AnalyticItemStructure> items, double totalPrice)
        {
        }
        public void AddPaymentInfoEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType)
        {
        }

        public abstract void TrackAddToCart(List<AnalyticItemStructure> items);
        public void TrackRemoveFromCart(double itemPrice, string currency, string itemName)
        {
        }

        /// <summary>
        /// Request timing and status reports are discarded here; nothing is measured or sent.
        /// </summary>
        public void TrackRequest(WebRequest request, HttpStatusCode statusCode, long requestTime)
        {
        }
        public abstract void TrackApplyPromocode(string promocode, string orderSource);


        public abstract void TrackUpsellItemAddToCart(string itemName);
        public void TrackUpsellItemClick(string itemName)
        {
        }

        public void TrackCheckout(double totalPrice)
        {
        }

        public void TrackMethod(string className, string method, IDictionary<string, object> arguments)
        {
        }
        public void OpenDoCategory(string id, string name)
        {
        }
        public void ClickedDoCoupon()
        {
        }

        public void ShowedScreen(string screenName)
        {
        }
        public void SetPartnerId(int partnerId)
        {
        }

        public void SetUserId(int userId)
        {
        }
        public void ViewDoMenu(string outletId)
        {
        }
        public void ViewItemAction(string itemName)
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
        public abstract void TrackSearchItem(string itemName);
        public abstract void TrackAddToFavorites(string itemName);
        public abstract void TrackFirstSale();
        public abstract void ViewCartEvent(List<AnalyticItemStructure> items, double totalPrice);

        /// <summary>
        /// Each read calls GetUtmParametersDictionary again instead of caching, so one call to
        /// AddUtmDataToParameters fetches it up to twice.
        /// </summary>
        protected Dictionary<object, object> UtmParametersDictionary =>
            BaseModule<AnalyticsModule, AnalyticsModel>.Instance.UtmData.GetUtmParametersDictionary();

        /// <summary>
        /// Merges UTM values into the given dictionary and returns that same instance, so callers
        /// see their argument changed. For example, {"a":"1"} with UTM {utm_source: x} becomes
        /// {"a":"1","utm_source":"x"}.
        /// </summary>
        protected Dictionary<string, string> AddUtmDataToParameters(Dictionary<string, string> parameters)
        {
            // With no UTM data the input comes back untouched, and it may still be null.
            if (UtmParametersDictionary.IsNullOrEmpty())
            {
                return parameters;
            }

            if (parameters == null)
            {
                // A null argument is only replaced once there is UTM data to add.
                parameters = new Dictionary<string, string>();
            }

            foreach (KeyValuePair<object, object> keyValuePair in UtmParametersDictionary)
            {
                // Dictionary.Add throws ArgumentException if the caller already set a key with the
                // same text as a UTM key. Keys and values are stored as their ToString results.
                parameters.Add(keyValuePair.Key.ToString(), keyValuePair.Value.ToString());
            }
            
            return parameters;
        }
    }

}
