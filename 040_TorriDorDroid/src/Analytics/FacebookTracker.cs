/*
 * Passes tracked events to the app events logger. Generic events carry their properties as string
 * parameters. Cart, checkout and purchase events use the logger's standard names with the item
 * price as the value to sum, and registration uses its standard name with no value.
 */
using System.Collections.Generic;
using Android.OS;
using SyveTor.FacebookHelper;
using Xamarin.Facebook.AppEvents;

namespace TorriDor.Droid.Analytics
{
    /// <summary>
    /// Hands the events MainFacebookTracker passes on to the Facebook app events logger.
    /// </summary>
    public class FacebookTracker : MainFacebookTracker
    {
        /// <summary>
        /// Created once per tracker on the application context, so it does not depend on any one
        /// activity.
        /// </summary>
        private readonly AppEventsLogger _logger = AppEventsLogger.NewLogger(Android.App.Application.Context);

        protected override void SendEvent(string name, IDictionary<string, string> properties = null)
        {
            var parameters = new Bundle();
            // Null properties log the event with an empty parameter bundle.
            foreach (var property in properties ?? new Dictionary<string, string>())
            {
                parameters.PutString(property.Key, property.Value);
            }

            _logger.LogEvent(name, parameters);
        }

        protected override void AddToCartEvent(double itemPrice) => _logger.LogEvent("fb_mobile_add_to_cart", itemPrice);

        protected override void CheckoutEvent(double itemPrice) => _logger.LogEvent("fb_mobile_initiated_checkout", itemPrice);

        protected override void PurchaseEvent(double itemPrice) => _logger.LogEvent("fb_mobile_purchase", itemPrice);

        protected override void UserRegister() => _logger.LogEvent("fb_mobile_complete_registration");
    }
}
