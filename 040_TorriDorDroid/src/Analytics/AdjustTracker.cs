/*
 * Sends app analytics events to Adjust. Each public override maps one app action to an event token
 * read from an Android string resource. Most overrides build an optional dictionary of string
 * parameters and pass it, with a resource id, to the private TrackPartnerEvent. That method
 * resolves the token and skips the event when the token is empty or equals DENIED_TOKEN. Otherwise
 * it attaches the parameters as partner parameters and calls Adjust.TrackEvent. A log line ending
 * with the _attributesString suffix is written only when an event was actually sent.
 * PurchaseAction checks two tokens up front and builds its revenue event directly.
 */
using Android.App;
using Com.Adjust.Sdk;
using SyveTor.AdjustHelper;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Partner;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace TorriDor.Droid.Analytics
{
    /// <summary>
    /// Class encapsulating all logic for analytics with Adjust service.
    /// </summary>
    public class AdjustTracker : MainAdjustTracker
    {
        #region Constants

        /// <summary>
        /// A token resource whose value equals this string marks its event as switched off.
        /// TrackPartnerEvent and PurchaseAction treat it like an empty token and send nothing.
        /// </summary>
        private string DENIED_TOKEN = "NOT_DEFINED";

        #endregion Constants

        #region Private Properties

        /// <summary>
        /// The payment's quotation name.
        /// </summary>
        private string Currency => PartnerModule.Instance.CurrencyIsoName;

        /// <summary>
        /// String of all attributes for analytics.
        /// </summary>
        private static string _attributesString
        {
            get
            {
                // Rebuilt on every read, so it reflects the current Adjust attribution. When
                // Adjust.Attribution is null, both Adjust fields become n/a, giving "
                // AdjustAttributionCampaign=n/a AdjustAttributionAdId=n/a PID=... CID=...". The
                // leading space lets callers append it straight after the event text.
                var attrString = " AdjustAttributionCampaign=" + (Adjust.Attribution?.Campaign ?? "n/a") +
                                 " AdjustAttributionAdId=" + (Adjust.Attribution?.Adid ?? "n/a") +
                                 $" PID={Engine.Instance.Configuration.PartnerId}" + $" CID={Engine.Instance.Credentials.PublicId}";

                return attrString;
            }
        }

        #endregion Private Properties

        #region Public Methods

        public override void AppFirstLaunch()
        {
            /// <summary>
            /// Sends an event about first launch of the application.
            /// </summary>
            if (TrackPartnerEvent(Resource.String.AdjustAppFirstLaunchToken))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent AppFirstLaunch{_attributesString}");
        }

        public override void AppOpenAction()
        {
            /// <summary>
            /// 	Sends an event about opening application.
            /// </summary>
            if (TrackPartnerEvent(Resource.String.AdjustAppOpenToken))
                LpLogger.LOG_I($"LpLogger TrackAdjustEvent AppOpenAction{_attributesString}");
        }

        /// <summary>
        /// Only the first item of the list is reported. An empty list makes First throw
        /// InvalidOperationException before anything is sent.
        /// </summary>
        public override void OpenItemDoCategory(List<AnalyticItemStructure> items)
        {
            /// <summary>
            /// 	Sends an event about opening an item or category.
            /// </summary>
            var item = items.First();
            var parameters = new Dictionary<string, string>
            {
                { "item_id", item.Id },
                { "item_name", item.ItemName }
            };
            if (TrackPartnerEvent(Resource.String.AdjustOpenItemCategoryToken, parameters))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent OpenItemDoCategory, parameters: {JsonConvert.SerializeObject(parameters)} {_attributesString}");
        }

        /// <summary>
        /// Sends two events in a fixed order: first the online or offline payment event chosen by
        /// isOnlinePayment, then a revenue event carrying totalPrice in the partner currency.
        /// </summary>
        public override void PurchaseAction(List<AnalyticItemStructure> items, double totalPrice, bool isOnlinePayment, string paymentType, double tax, double shippingCost)
        {
            /// <summary>
            /// 	Sends an event about purchase action, e.g. user ordered the Plant item successfully.
            /// </summary>

            var purchaseTokenResId = isOnlinePayment ? Resource.String.AdjustPurchaseOnlinePaymentToken : Resource.String.AdjustPurchaseOfflinePaymentToken;
            // Both tokens are read before any event is sent, so the pair can be validated
            // together.
            string dynamicEventToken = global::Android.App.Application.Context.GetString(purchaseTokenResId);
            string revenueEventToken = global::Android.App.Application.Context.GetString(Resource.String.AdjustPurchaseActionToken);

            // If either token is empty or switched off, neither event goes out. For example, an
            // online purchase whose revenue token equals DENIED_TOKEN only logs both resource ids
            // with their values and returns.
            if (string.IsNullOrEmpty(dynamicEventToken) || string.IsNullOrEmpty(revenueEventToken) || revenueEventToken == DENIED_TOKEN || dynamicEventToken == DENIED_TOKEN)
            {
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent PurchaseAction, didn't get one or more correct tokens for purchase action from techapp: " +
                               $"{purchaseTokenResId}: {dynamicEventToken}, {Resource.String.AdjustPurchaseActionToken}: {revenueEventToken}. Won't send any events now.{_attributesString}");
                return;
            }

            // TrackPartnerEvent resolves the same resource again and sends the payment-type event
            // without parameters. The revenue event follows only if this returns true.
            if (!TrackPartnerEvent(purchaseTokenResId))
            {
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent PurchaseAction: Didn't get correct token for \"{purchaseTokenResId}\" from techapp, won't send any events now.");
                return;
            }

            LpLogger.LOG_I("LogTracker TrackAdjustEvent PurchaseAction, sending event for token \"" + dynamicEventToken + "\""
                            + ", parameters: payment type = " + (isOnlinePayment ? "OnlinePayment" : "OfflinePayment") + _attributesString);
            // The revenue event is built here rather than through TrackPartnerEvent because it
            // needs SetRevenue, and it carries no partner parameters. The currency is the same
            // PartnerModule value that the Currency property returns.
            var revenueEvent = new AdjustEvent(revenueEventToken);
            revenueEvent.SetRevenue(totalPrice, PartnerModule.Instance.CurrencyIsoName);
            Adjust.TrackEvent(revenueEvent);

            LpLogger.LOG_I("LogTracker TrackAdjustEvent PurchaseAction, sending event for token \"" + revenueEventToken + "\"" + ", parameters: totalPrice = " + totalPrice +
                            _attributesString);
        }

        /// <summary>
        /// Only the first item is reported, and an empty list throws from First. The item price and
        /// name are sent as string partner parameters together with the currency ISO name.
        /// </summary>
        public override void TrackAddToCart(List<AnalyticItemStructure> items)
        {
            /// <summary>
            /// 	Sends an event about adding an item to the cart.
            /// </summary>
            var item = items.First();
            var parameters = new Dictionary<string, string>
            {
                { "value", item.ItemPrice.ToString() },
                { "currency", Currency },
                { "item_name", item.ItemName }
            };
            if (TrackPartnerEvent(Resource.String.AddToCartToken, parameters))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent EventName=AddToCartToken, parameters: {JsonConvert.SerializeObject(parameters)} {_attributesString}");
        }

        public override void TrackAddToFavorites(string itemName)
        {
            /// <summary>
            /// 	Sends an event about adding an item to the favorites.
            /// </summary>
            var parameters = new Dictionary<string, string>
            {
                { "item_name", itemName }
            };
            if (TrackPartnerEvent(Resource.String.AddToFavoritesToken, parameters))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent TrackAddToFavorites, parameters: itemName = {itemName}{_attributesString}");
        }

        /// <summary>
        /// QrType is added only for a non-empty orderSource. The dictionary is then replaced by
        /// whatever AddUtmDataToParameters returns, so that result is what Adjust receives.
        /// </summary>
        public override void TrackApplyPromocode(string promocode, string orderSource)
        {
            /// <summary>
            /// 	Sends an event about entering the promocode by the user.
            /// </summary>
            var parameters = new Dictionary<string, string>
            {
                { "promocode", promocode }
            };

            if (!string.IsNullOrEmpty(orderSource))
            {
                parameters.Add("QrType", orderSource);
            }

            parameters = AddUtmDataToParameters(parameters);

            if (TrackPartnerEvent(Resource.String.AdjustApplyPromocodeToken, parameters))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent TrackApplyPromocode, parameters: entered promocode \"{promocode}\"{_attributesString}");
        }

        public override void TrackFirstSale()
        {
            /// <summary>
            /// 	Sends the first sale event, e.g. the first order of user.
            /// </summary>

            if (TrackPartnerEvent(Resource.String.AdjustFirstSaleToken))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent TrackFirstSale{_attributesString}");
        }

        public override void TrackSearchItem(string itemName)
        {
            /// <summary>
            /// 	Sends an event about search of some item.
            /// </summary>
            var parameters = new Dictionary<string, string>
            {
                { "item_name", itemName }
            };
            if (TrackPartnerEvent(Resource.String.AdjustSearchItemToken, parameters))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent TrackSearchItem, parameters: itemName = {itemName}{_attributesString}");
        }

        public override void TrackSignUpAction(string method)
        {
            /// <summary>
            /// 	Sends an event about signing up of the user.
            /// </summary>
            var parameters = new Dictionary<string, string>
            {
                { "method", method },
            };
            if (TrackPartnerEvent(Resource.String.AdjustSignUpToken, parameters))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent TrackSignUpAction, parameters: method = {method}{_attributesString}");
        }

        public override void TrackUpsellItemAddToCart(string itemName)
        {
            /// <summary>
            /// Sends an event about adding upsell item to cart.
            /// </summary>
            var parameters = new Dictionary<string, string>
            {
                {"item_name", itemName}
            };
            if (TrackPartnerEvent(Resource.String.AdjustUpsellAddToCartToken, parameters))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent TrackUpsellItemAddToCart, parameters: itemName = {itemName}{_attributesString}");
        }

        /// <summary>
        /// totalPrice appears only in the log line; the event itself is sent without parameters.
        /// </summary>
        public override void ViewCartEvent(List<AnalyticItemStructure> items, double totalPrice)
        {
            /// <summary>
            /// 	Sends an event about view the cart by user.
            /// </summary>
            if (TrackPartnerEvent(Resource.String.AdjustViewCartToken))
                LpLogger.LOG_I($"LogTracker TrackAdjustEvent ViewCartEvent, parameters: totalPrice = {totalPrice}{_attributesString}");
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Resolves the event token from the string resource through the application context. It
        /// returns false without contacting Adjust when the token is empty or equals DENIED_TOKEN,
        /// and callers use that result to decide whether to log. A true result means the event was
        /// passed to Adjust.TrackEvent.
        /// </summary>
        private bool TrackPartnerEvent(int resourceId, IDictionary<string, string> adParams = null)
        {
            string adjustEventToken = global::Android.App.Application.Context.GetString(resourceId);

            if (string.IsNullOrEmpty(adjustEventToken) || (adjustEventToken == DENIED_TOKEN))
            {
                return false;
            }

            var adEvent = new AdjustEvent(adjustEventToken);
            TrackPartnerEvent(adEvent, adParams);

            return true;
        }

        /// <summary>
        /// Copies each dictionary entry onto the event as an Adjust partner parameter, key for key,
        /// and then submits it. A null dictionary sends the event with no parameters.
        /// </summary>
        private void TrackPartnerEvent(AdjustEvent adEvent, IDictionary<string, string> adParams = null)
        {
            /// <summary>
            /// 	Sends an event to Adjust API with parameters in common format.
            /// </summary>
            if (adParams != null)
            {
                foreach (var param in adParams)
                {
                    adEvent.AddPartnerParameter(param.Key, param.Value);
                }
            }

            Adjust.TrackEvent(adEvent);
        }

        #endregion Private Methods
    }
}
