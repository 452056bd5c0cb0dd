/*
 * Partner feature switches are read from the module's SpecificSettings through extension methods,
 * each matching an entry by exact Name with FirstOrDefault. Most flags depend only on whether an
 * entry with that name exists, not on its Value. A null module or a null settings list counts as
 * absent. The other methods turn an entry's Value into a price, payment method, JSON text,
 * order-type enum or separator pair. They fall back to zero, false, None or null when the entry is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;

namespace SyveTor.Partner.Utils
{
    public static class ModuleExtensions
    {
        /// <summary>
        /// The flag is inverted: it is true unless a DISABLE_SKIP_SYNC_TAG entry exists, so a null
        /// settings list also yields true.
        /// </summary>
        public static bool AllowSkipSyncTag(this IEnumerable<Model.SpecificSetting> specificSettings) =>
            specificSettings?.FirstOrDefault(x => x.Name == "DISABLE_SKIP_SYNC_TAG") == null;

        public static bool IsNeedToPayForPresents(this PartnerModule partnerModule) =>
            partnerModule?.SpecificSettings?.FirstOrDefault(x => x.Name == "NEED_TO_PAY_FOR_PRESENTS") != null;

        public static decimal GetPriceForPresent(this PartnerModule partnerModule)
        {
            // Returns zero when the NEED_TO_PAY_FOR_PRESENTS entry is absent. When the entry is
            // present, its Value carries the price.
            if (!IsNeedToPayForPresents(PartnerModule.Instance)) return decimal.Zero;
            var stringPrice = partnerModule.SpecificSettings.FirstOrDefault(x => x.Name == "NEED_TO_PAY_FOR_PRESENTS").Value;

            // Commas become dots and the invariant culture is used, so "2,50" and "2.50" both
            // parse to 2.50. If parsing fails, TryParse leaves priceForPresent at 0, and that
            // value is returned after the warning is logged.
            if (!decimal.TryParse(stringPrice.Trim().Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out var priceForPresent))
                LpLogger.LOG_W($"ModuleExtensions.GetPriceForPresent(): Can't parse price from initial string \"{stringPrice}\" to decimal. Double check the config! Setting the default value to 0", null);

            return priceForPresent;
        }

        /// <summary>
        /// The partner runs its own referral code flow, so the invite-a-friend cards are not used.
        /// </summary>
        public static bool IsReferralPromoCodeRequired(this PartnerModule partnerModule) =>
            partnerModule?.SpecificSettings?.FirstOrDefault(x => x.Name == "REFERRAL_PROMO_CODE_REQUIRED") != null;

        public static bool IsSubscriptionLimitActive(this PartnerModule partnerModule) =>
            partnerModule?.SpecificSettings?.FirstOrDefault(x => x.Name == "SUBSCRIPTION_BUY_LIMIT") != null;

        public static bool IsSubscriptionEnabled(this PartnerModule partnerModule) =>
            partnerModule?.SpecificSettings?.FirstOrDefault(x => x.Name == "SUBSCRIPTION_ENABLED") !=
            null;

        public static bool IsProcessesPreRequestShouldBeIgnored(this PartnerModule partnerModel) =>
            partnerModel?.SpecificSettings
                        ?.FirstOrDefault(x => x.Name == "PRE_EXECUTION_PROCESS_REQUEST_IGNORED") != null;

        public static bool IsRemoveToppingsExtendedLogicForStartersEnabled(this PartnerModule partnerModel) =>
            partnerModel?.SpecificSettings
                        ?.FirstOrDefault(x => x.Name == "REMOVE_TOPPINGS_EXTENDED_LOGIC_FOR_STARTERS") != null;

        public static bool IsCategoriesShouldRespectAvailability(this PartnerModule partnerModel) =>
            partnerModel?.SpecificSettings
                        ?.FirstOrDefault(x => x.Name == "HIDE_ITEMS_WITH_SCHEDULE") != null;

        public static bool GetPreselectedPaymentMethod(this PartnerModule partnerModel, out string method)
        {
            method = partnerModel?.SpecificSettings?.FirstOrDefault(x => x.Name == "DEFAULT_PAYMENT_METHOD")
                        ?.Value;

            // The result is true only for a non-empty Value. A present entry with an empty or null
            // Value still returns false.
            return !string.IsNullOrEmpty(method);
        }

        public static bool IsDotDigitalSupported(this PartnerModule partnerModel, out string jsonModel)
        {
            var feature = partnerModel?.SpecificSettings
                                      ?.FirstOrDefault(x => x.Name == "DOT_DIGITAL_QUESTIONS")
                                      ?.Value;
            if (string.IsNullOrEmpty(feature))
            {
                jsonModel = string.Empty;
                return false;
            }
            // Single quotes in the stored Value become double quotes so the text reads as JSON.
            // For example, {'a':1} becomes {"a":1}.
            jsonModel = feature.Replace("'", "\"");
            return true;
        }

        public static OrderTypeForPhoneChangedMessage GetOrderTypeForPhoneChangedMessage(this PartnerModule partnerModel)
        {
            var stringOrderType = partnerModel?.SpecificSettings
                                              ?.FirstOrDefault(x => x.Name ==
                                                                    "PHONE_CHANGED_CHECKOUT_MESSAGE_ORDER_TYPE");
            // A missing entry gives None, which is distinct from the All fallback below.
            if (stringOrderType == null)
                return OrderTypeForPhoneChangedMessage.None;

            // Matching ignores case through ToLower, so "Pickup" gives PickupAndEatin. A present
            // entry whose Value is null or any other text falls through to All.
            switch (stringOrderType.Value?.ToLower())
            {
                case "delivery":
                    return OrderTypeForPhoneChangedMessage.DeliveryAndCatering;
                case "pickup":
                    return OrderTypeForPhoneChangedMessage.PickupAndEatin;
                default:
                    return OrderTypeForPhoneChangedMessage.All;
            }
        }

        /// <summary>
        /// The flag is inverted: it stays true while DONT_SHOW_UPSELL_ITEMS_FROM_HIDDEN_CATEGORY is
        /// absent.
        /// </summary>
        public static bool IsUpsellItemsFromHiddenCategoryShowing(this PartnerModule partnerModule) =>
            partnerModule?.SpecificSettings?.FirstOrDefault(x => x.Name == "DONT_SHOW_UPSELL_ITEMS_FROM_HIDDEN_CATEGORY") ==
            null;

        public static bool IsHideTrailingZeroesForCurrency(this PartnerModule partnerModel) =>
            partnerModel?.SpecificSettings?.FirstOrDefault(x => x.Name == "HIDE_NULLS_FOR_CURRENCY") != null;

        public static bool IsNeededToApplySpecificPriceFormat(this PartnerModule partnerModel, out string decimalSeparator,
                                                              out string groupSeparator)
        {
            try
            {
                var separatorsFormat = partnerModel?.SpecificSettings
                                                   ?.FirstOrDefault(x => x.Name == "COSTS_SEPARATORS_FORMAT");

                if (separatorsFormat == null)
                {
                    decimalSeparator = null;
                    groupSeparator = null;
                    return false;
                }

                // The first character of Value is the group separator and the last is the decimal
                // separator. For example, ".," gives group "." and decimal ",". A one-character
                // value sets both separators to that character.
                groupSeparator = separatorsFormat.Value.Substring(0, 1);
                decimalSeparator = separatorsFormat.Value.Substring(separatorsFormat.Value.Length - 1, 1);
                return true;
            }
            catch (Exception e)
            {
                // An empty Value makes Substring throw and a null Value throws on access; both
                // cases end up here. The method then reports no specific format and returns null
                // separators.
                LpLogger.LOG_E("PartnerModule.IsNeededToApplySpecificPriceFormat(): feature parsing failed. " +
                               "Double check the COSTS_SEPARATORS_FORMAT config of the feature 124!", e);

                decimalSeparator = null;
                groupSeparator = null;
                return false;
            }
        }
    }
}
