/*
 * Adapts the analytics tracker interface for Facebook-side tracking by routing a few calls to five
 * protected abstract hooks that a subclass implements. Add-to-cart, checkout, purchase, user
 * registration and upsell clicks reach those hooks, and the list-based and action-style overloads
 * forward to the single-value methods. Partner and user ids, generic events, method and request
 * tracking, and the screen, category, coupon and payment calls do nothing. The class keeps no
 * state.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Analytics;
using SyveTor.Core.Model;
using SyveTor.Core.Web;


namespace SyveTor.FacebookHelper
{
    public 
    abstract class  
    MainFacebookTracker
     : IAnalyticsTracker
    {
        public MainFacebookTracker() { }
        public  void 
        SetPartnerId(  Int32  partnerId )
        {
        }
        public void TrackAddToCart(double itemPrice)
        {
            this.AddToCartEvent(itemPrice);
        }
        public void TrackCheckout(double totalPrice)
        {
            this.CheckoutEvent(totalPrice);
        }
        public void TrackPurchase(double totalPrice)
        {
            this.PurchaseEvent(totalPrice);
        }
        public void SetUserId(Int32 userId)
        {
        }
        /// <summary>
        /// Does nothing: TrackUpsell is the only caller of the SendEvent hook.
        /// </summary>
        public void TrackEvent(String name, System.Collections.Generic.IDictionary<String, String> properties = null)
        {
        }
        public void TrackMethod(string className, string method, IDictionary<string, object> arguments)
        {
        }

        public void TrackRequest(WebRequest request, System.Net.HttpStatusCode statusCode, long requestTime)
        {

        }

        public void TrackUserRegister()
        {
            this.UserRegister();
        }

        public void TrackUpsell(String itemName)
        {
            // The hook receives one property keyed "itemName" under the event name
            // "cart_upsell_click".
            var properties = new Dictionary<String, String>
            {
                { "itemName", itemName },
            };

            this.SendEvent( "cart_upsell_click", properties );
        }

        /// <summary>
        /// Sends one add-to-cart hook call per item, using only its price. Items priced 3.5 and 2.0
        /// give two calls with those values, not one call with 5.5. An empty list sends nothing,
        /// and a null list throws when the loop starts.
        /// </summary>
        public void TrackAddToCart(List<AnalyticItemStructure> items)
        {
            foreach (var item in items)
                this.TrackAddToCart(item.ItemPrice);
        }

        /// <summary>
        /// Only totalPrice reaches the purchase hook; items, payment type, tax and shipping cost
        /// are dropped.
        /// </summary>
        public void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice, bool isOnlinePayment, string paymentType, double tax, double shippingCost)
            => this.TrackPurchase(totalPrice);

        /// <summary>
        /// The sign-up method name is ignored, so every sign-up reaches the same registration hook.
        /// </summary>
        public void TrackSignUpAction(string method) => this.TrackUserRegister();

        public void TrackUpsellItemClick(string itemName) => this.TrackUpsell(itemName);

        public void AppOpenAction() { }
        public void AppFirstLaunch() { }
        public void ShowedScreen(string screenName) { }
        public void ClickedDoCoupon() { }
        public void OpenDoCategory(string id, string name) { }
        public void OpenItemDoCategory(List<AnalyticItemStructure> items) { }
        public void ViewDoMenu(string outletId) { }
        public void TrackApplyPromocode(string promocode, string orderSource) { }
        public void ViewItemAction(string itemName) { }
        public void TrackRemoveFromCart(double itemPrice, string currency, string itemName) { }
        public void ViewCartEvent(List<AnalyticItemStructure> items, double totalPrice) { }
        public void BeginCheckoutEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType, double tax, double shippingCost) { }
        public void AddShippingInfoEvent(List<AnalyticItemStructure> items, double totalPrice) { }
        public void AddPaymentInfoEvent(List<AnalyticItemStructure> items, double totalPrice, string paymentType) { }
        public void TrackUpsellItemAddToCart(string itemName) { }
        public void TrackQrOrder(string outletId, string orderSource) { }
        public void TrackSelectDoProcess(string processName) { }
        public void TrackSelectOutlesOrOutlet(string placeName) { }
        public void TrackSelectModifier(double itemPrice, string currency, string itemName, bool selected) { }
        public void TrackComboNextStep(string stepNumber, string stepName) { }
        public void TrackSelectPaymentMethod(string methodName) { }

        /// <summary>
        /// Subclasses implement these hooks to do the actual sending.
        /// </summary>
        protected abstract
        void SendEvent( String name, System.Collections.Generic.IDictionary<String, String>  properties = null);
        protected abstract
        void AddToCartEvent(double itemPrice);
        /// <summary>
        /// This receives the total price passed to TrackCheckout, not a single item's price.
        /// </summary>
        protected abstract
        void CheckoutEvent(double itemPrice);
        /// <summary>
        /// This receives the order total from TrackPurchase or PurchaseAction.
        /// </summary>
        protected abstract
        void PurchaseEvent(double itemPrice);
        protected abstract
        void UserRegister();
    }
}
