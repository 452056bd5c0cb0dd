/*
 * Holds the string keys of digital ordering's partner-specific settings as compile-time constants.
 * They are kept in alphabetical order, and each value equals its own name.
 */
namespace SyveTor.DigitalOrdering.Utils
{
    /// <summary>
    /// Names of the partner's specific settings that switch digital ordering features.
    /// </summary>
    public static class SpecificSettingsConstants
    {
        /// <summary>
        /// Because these are const, their values are copied into each assembly that uses them at
        /// build time. A changed string reaches those assemblies only after they are rebuilt.
        /// Changing the text, not the name, changes which setting is read.
        /// </summary>
        public const string ALL_PAYMENT_TYPES_FOR_QR_ORDERING = "ALL_PAYMENT_TYPES_FOR_QR_ORDERING";
        public const string COMBO_REDESIGN_AVAILABLE = "COMBO_REDESIGN_AVAILABLE";
        public const string CUSTOM_CHECKOUT_MESSAGE = "CUSTOM_CHECKOUT_MESSAGE";
        public const string DELETE_BANK_CARDS = "DELETE_BANK_CARDS";
        public const string DONT_SHOW_CONTROLS_FOR_SPECIAL_OFFER = "DONT_SHOW_CONTROLS_FOR_SPECIAL_OFFER";
        public const string GET_ASAPTIME_FROM_SERVER = "GET_ASAPTIME_FROM_SERVER";
        public const string HIDE_APARTMENT_FIELD = "HIDE_APARTMENT_FIELD";
        public const string HIDE_DELIVERY_TIME = "HIDE_DELIVERY_TIME";
        public const string HIDE_TIME_FOR_ASAP = "HIDE_TIME_FOR_ASAP";
        public const string LOAD_MENU_IN_BACKGROUND_WHEN_APP_STARTED = "LOAD_MENU_IN_BACKGROUND_WHEN_APP_STARTED";
        public const string NEW_CALCULATION_MODIFIERS_FLOW = "NEW_CALCULATION_MODIFIERS_FLOW";
        public const string PARTNER_HAS_WEB_DO = "PARTNER_HAS_WEB_DO";
        public const string RETURN_OLD_FLOW_FOR_DO_COUPON_CLICK = "RETURN_OLD_FLOW_FOR_DO_COUPON_CLICK";
        public const string SHOW_ALL_OUTLETS_ON_MAP = "SHOW_ALL_OUTLETS_ON_MAP";
        public const string SHOW_NOT_WORKING_DO_PROCESS = "SHOW_NOT_WORKING_DO_PROCESS";
        public const string SHOW_VAT_TAX = "SHOW_VAT_TAX";
    }
}
