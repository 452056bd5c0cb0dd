/*
 * Serves the app's localized interface text by key from the engine's current TextsModel, and adds
 * a few helpers that turn key templates into finished sentences. Each property reads
 * Engine.Instance.Texts at the moment it is accessed and indexes it with a fixed key string, so
 * the class keeps no state and holds no copy of any text. The helper methods take a template
 * property and either pass it through string.Format with the caller's values, or pick a different
 * key or an empty result when the input is zero, negative, null or empty. Engine.Instance and its
 * Texts must be set before any member is read. FormattedDistance also reads the platform's metric
 * setting, and AppEula reads LegalModule.Instance.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Utils;
using SyveTor.Texts;

namespace SyveTor.Core.Texts
{
    /// <summary>
    /// A static class has no instances and no fields here, so every member is a pass-through to the
    /// engine's text store or a pure function of its arguments plus that store. Callers can read
    /// any member at any time after the engine is set up.
    /// </summary>
    public static class I18N
    {
        /// <summary>
        /// Every key lookup in the class goes through this property, which resolves
        /// Engine.Instance.Texts on each call rather than caching it. Replacing the engine's
        /// TextsModel, for example after a language switch, is therefore seen on the very next
        /// read. If Engine.Instance is null, any member that reaches this line throws
        /// NullReferenceException.
        /// </summary>
        public static TextsModel Texts => Engine.Instance.Texts;

        /// <summary>
        /// In this list the key string matches the property name character for character, so
        /// renaming a property does not change which text it returns, but editing the quoted key
        /// does. These getters run the lookup again on every access, so they are cheap to add but
        /// should not be stored if the current language must be followed.
        /// </summary>
        public static string PICK_UP_LOCATION => Texts["PICK_UP_LOCATION"];
        public static string SETTINGS => Texts["SETTINGS"];
        public static string MENU_SLIDESHOW_SECTION_ACTION_TEXT => Texts["MENU_SLIDESHOW_SECTION_ACTION_TEXT"];
        public static string SOCIAL_LOGIN_WITH_PHONE => Texts["SOCIAL_LOGIN_WITH_PHONE"];
        public static string EATIN_PROCESS_SHORT_DESCRIPTION => Texts["EATIN_PROCESS_SHORT_DESCRIPTION"];
        public static string NO_ANY_POINTS_TO_PAY => Texts["NO_ANY_POINTS_TO_PAY"];
        public static string PLACEHOLDER_SURNAME => Texts["PLACEHOLDER_SURNAME"];
        public static string CHECK_CAFE_INTERNET_ACCESS => Texts["CHECK_CAFE_INTERNET_ACCESS"];
        public static string CREDIT_CARD_INCORRECT_DATE => Texts["CREDIT_CARD_INCORRECT_DATE"];
        public static string ORDERS_HISTORY_ALREADY_HAVING_ITEMS => Texts["ORDERS_HISTORY_ALREADY_HAVING_ITEMS"];
        public static string FEEDBACK_THANK_YOU_MIN_RATING => Texts["FEEDBACK_THANK_YOU_MIN_RATING"];
        public static string NOT_ENOUTH_POINTS_TO_PAY => Texts["NOT_ENOUTH_POINTS_TO_PAY"];
        public static string EMPTY_CARDS_SCREEN_DESCRIPTION => Texts["EMPTY_CARDS_SCREEN_DESCRIPTION"];
        public static string LEGAL_CANNOT_CHANGE_AGE_RESTRICTIONS => Texts["LEGAL_CANNOT_CHANGE_AGE_RESTRICTIONS"];
        /// <summary>
        /// Used as a prefix by OrdersHistorySomeItemsUnavailable, which appends the line-broken
        /// item list directly after it with no separator of its own. Any spacing or punctuation
        /// before the list has to come from this text.
        /// </summary>
        public static string ORDERS_HISTORY_SOME_ITEMS_UNAVAILABLE => Texts["ORDERS_HISTORY_SOME_ITEMS_UNAVAILABLE"];
        public static string CARDS_ONLY_HEADER => Texts["CARDS_ONLY_HEADER"];
        public static string PLACEHOLDER_NAME => Texts["PLACEHOLDER_NAME"];
        public static string DELETE_POSITION_FROM_CART => Texts["DELETE_POSITION_FROM_CART"];
        public static string CONTINUE => Texts["CONTINUE"];
        public static string YOUR_GIFT_CERTIFICATE_IS_DONE => Texts["YOUR_GIFT_CERTIFICATE_IS_DONE"];
        /// <summary>
        /// Used as a two-placeholder template by WrongPrice: {0} receives the minimum and {1} the
        /// maximum. If the text refers to a placeholder number above 1, string.Format throws
        /// FormatException.
        /// </summary>
        public static string WRONG_PRICE => Texts["WRONG_PRICE"];
        public static string ENTER_CVV_FOR_CARD => Texts["ENTER_CVV_FOR_CARD"];
        public static string GEOFENCING_SETTING => Texts["GEOFENCING_SETTING"];
        public static string CTA_LAST_PICKUP_ADDRESS => Texts["CTA_LAST_PICKUP_ADDRESS"];
        public static string CHECK_WIFI_CONNECTION => Texts["CHECK_WIFI_CONNECTION"];
        public static string PROMOCODE_DONT_HAVE_BUTTON => Texts["PROMOCODE_DONT_HAVE_BUTTON"];
        public static string CANNOT_GET_DIGITAL_CODE_TRY_AGAIN_LATER => Texts["CANNOT_GET_DIGITAL_CODE_TRY_AGAIN_LATER"];
        public static string PERSONAL_INFO_SCREEN_ENTER_ME_PLEASE => Texts["PERSONAL_INFO_SCREEN_ENTER_ME_PLEASE"];
        public static string REMOTE_PRESENT_VALIDATION_HINT_WITHOUT_POINTS => Texts["REMOTE_PRESENT_VALIDATION_HINT_WITHOUT_POINTS"];
        public static string USE_THIS_ADDRESS => Texts["USE_THIS_ADDRESS"];
        public static string ADD_TO_CART => Texts["ADD_TO_CART"];
        public static string VIEW_MENU => Texts["VIEW_MENU"];
        public static string LOG_OUT => Texts["LOG_OUT"];
        public static string SOCIAL_LOGIN_WITH_VK => Texts["SOCIAL_LOGIN_WITH_VK"];
        /// <summary>
        /// Used two ways by AuthorizationRequestVerificationCodeAgain. When a countdown is running,
        /// {0} is replaced by the time. Otherwise every "(", ")" and literal "{0}" is removed, so
        /// the text has to read correctly with those characters gone.
        /// </summary>
        public static string AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN => Texts["AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN"];
        public static string DELIVERY_TIME_HEADER => Texts["DELIVERY_TIME_HEADER"];
        public static string DO_MENU_HEADER_DELIVERY => Texts["DO_MENU_HEADER_DELIVERY"];
        public static string CANNOT_APPLY_GIFT_TO_ORDER_DISCOUNT_ALREADY_EXIST => Texts["CANNOT_APPLY_GIFT_TO_ORDER_DISCOUNT_ALREADY_EXIST"];
        public static string POLITE_UPDATE => Texts["POLITE_UPDATE"];
        public static string GO => Texts["GO"];
        public static string SERVICE_UNVAILABLE => Texts["SERVICE_UNVAILABLE"];
        public static string REGULAR => Texts["REGULAR"];
        /// <summary>
        /// Used as a template by PresentWillBeEnabledAt, which puts the caller's time string into
        /// {0} as is, with no formatting applied here.
        /// </summary>
        public static string PRESENT_WILL_BE_ENABLED_AT => Texts["PRESENT_WILL_BE_ENABLED_AT"];
        public static string WHERE_IS_CVV_HINT => Texts["WHERE_IS_CVV_HINT"];
        public static string FEEDBACK_SEARCH_PLACEHOLDER => Texts["FEEDBACK_SEARCH_PLACEHOLDER"];
        public static string PLEASE_WAIT => Texts["PLEASE_WAIT"];
        public static string DO_ONE_OPTION_ENDING => Texts["DO_ONE_OPTION_ENDING"];
        public static string FREE_MODIFIERS_PRICE_HEADER => Texts["FREE_MODIFIERS_PRICE_HEADER"];
        public static string MINUTES1 => Texts["MINUTES1"];
        public static string ORDER_WAS_PAID_SUCCESSFULLY_HINT => Texts["ORDER_WAS_PAID_SUCCESSFULLY_HINT"];
        public static string PLACEHOLDER_ZIP => Texts["PLACEHOLDER_ZIP"];
        public static string EMPTY_CARDS_SCREEN_HEADER => Texts["EMPTY_CARDS_SCREEN_HEADER"];
        public static string SELECT_YOUR_CITY => Texts["SELECT_YOUR_CITY"];
        public static string PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO => Texts["PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO"];
        public static string CATERING_TIME_HEADER => Texts["CATERING_TIME_HEADER"];
        public static string ORDERING_MIN_OPTIONS => Texts["ORDERING_MIN_OPTIONS"];
        public static string ORDER_FOR_FREE => Texts["ORDER_FOR_FREE"];
        public static string SOCIAL_LOGIN_WITH_EMAIL => Texts["SOCIAL_LOGIN_WITH_EMAIL"];
        public static string CTA_ANOTHER_LOCATION => Texts["CTA_ANOTHER_LOCATION"];
        public static string DO_REDEEM_PRESEN_NOW_HEADER => Texts["DO_REDEEM_PRESEN_NOW_HEADER"];
        public static string DELETE_ACCOUNT => Texts["DELETE_ACCOUNT"];
        public static string ENTER_DELIVERY_ADDRESS => Texts["ENTER_DELIVERY_ADDRESS"];
        public static string DO_CATERING_FEE => Texts["DO_CATERING_FEE"];
        public static string DO_MENU_HEADER_CATERING => Texts["DO_MENU_HEADER_CATERING"];
        public static string EXIT => Texts["EXIT"];
        public static string NO_PAYMENT_METHODS_FOUND => Texts["NO_PAYMENT_METHODS_FOUND"];
        public static string CREDIT_CARD_NUMBER_TOO_SHORT => Texts["CREDIT_CARD_NUMBER_TOO_SHORT"];
        public static string SELECT_YOUR_LANGUAGE => Texts["SELECT_YOUR_LANGUAGE"];
        public static string APP_SURVEY_PROFILE_HEADER => Texts["APP_SURVEY_PROFILE_HEADER"];
        public static string DELETE_PHOTO_ACTION => Texts["DELETE_PHOTO_ACTION"];
        public static string ORDER_WILL_RECEIVE_QUEUE_NUMBER => Texts["ORDER_WILL_RECEIVE_QUEUE_NUMBER"];
        public static string APPROVED_SUBHEADER => Texts["APPROVED_SUBHEADER"];
        public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE_DESC => Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE_DESC"];
        public static string UPDATE => Texts["UPDATE"];
        public static string SAVE => Texts["SAVE"];
        public static string NOTIFICATIONS => Texts["NOTIFICATIONS"];
        public static string ORDER_AGAIN => Texts["ORDER_AGAIN"];
        public static string AUTORIZATION_LESS => Texts["AUTORIZATION_LESS"];
        public static string SELECT => Texts["SELECT"];
        public static string MAKE_AN_ORDER => Texts["MAKE_AN_ORDER"];
        public static string NO_GO_BACK => Texts["NO_GO_BACK"];
        public static string CANT_GET_ADDRESS_BY_GEOCODE_IO_EXCEPTION => Texts["CANT_GET_ADDRESS_BY_GEOCODE_IO_EXCEPTION"];
        public static string CITY => Texts["CITY"];
        public static string LOCATIONS => Texts["LOCATIONS"];
        public static string UNPAID_BILLS_HEADER => Texts["UNPAID_BILLS_HEADER"];
        public static string PROMO_CODE_ALREADY_VALIDATED => Texts["PROMO_CODE_ALREADY_VALIDATED"];
        public static string CATERING_PROCESS_SHORT_DESCRIPTION => Texts["CATERING_PROCESS_SHORT_DESCRIPTION"];
        public static string FAILED_FIRST_LAUNCH_SERVICE_UNVAILABLE => Texts["FAILED_FIRST_LAUNCH_SERVICE_UNVAILABLE"];
        public static string TARIFF_PAYMENT_HEADER => Texts["TARIFF_PAYMENT_HEADER"];
        public static string PLEASE_ENTER_FEEDBACK_COMMENT => Texts["PLEASE_ENTER_FEEDBACK_COMMENT"];
        public static string NO_INTERNET => Texts["NO_INTERNET"];
        public static string READ => Texts["READ"];
        public static string DO_CANNOT_SELECT_DATE_TIME => Texts["DO_CANNOT_SELECT_DATE_TIME"];
        public static string DRIVE_THRU_WARNING => Texts["DRIVE_THRU_WARNING"];
        public static string ADDRESS => Texts["ADDRESS"];
        public static string CHECKOUT_HEADER => Texts["CHECKOUT_HEADER"];
        public static string PLEASE_ADD_MORE_POSITIONS => Texts["PLEASE_ADD_MORE_POSITIONS"];
        public static string NO => Texts["NO"];
        public static string PHONE => Texts["PHONE"];
        public static string PROMO_CODE_ERROR => Texts["PROMO_CODE_ERROR"];
        public static string PROMOCODE_SUBTITLE => Texts["PROMOCODE_SUBTITLE"];
        public static string TRY_USE_MOBILE_CONNECTION => Texts["TRY_USE_MOBILE_CONNECTION"];
        public static string NEED_TO_PAY_HEADER => Texts["NEED_TO_PAY_HEADER"];
        public static string WE_HAVE_UPDATED_OUR_PRIVACY_POLICY => Texts["WE_HAVE_UPDATED_OUR_PRIVACY_POLICY"];
        public static string OK => Texts["OK"];
        public static string FEEDBACK_PLACEHOLDER => Texts["FEEDBACK_PLACEHOLDER"];
        public static string CREDIT_CARD_NOT_ACCEPTED => Texts["CREDIT_CARD_NOT_ACCEPTED"];
        public static string ORDERING_NOT_ENOUGH_POINTS => Texts["ORDERING_NOT_ENOUGH_POINTS"];
        public static string LEAVE_COMMENT_IN_APP_STORE => Texts["LEAVE_COMMENT_IN_APP_STORE"];
        public static string CREDIT_CARD_CVV => Texts["CREDIT_CARD_CVV"];
        public static string PAYMENT_PROCESS_FAILED_BANK_ERROR => Texts["PAYMENT_PROCESS_FAILED_BANK_ERROR"];
        public static string FREE_MODIFIERS_QUANTITY_HEADER => Texts["FREE_MODIFIERS_QUANTITY_HEADER"];
        public static string WE_HAVE_UPDATED_OUR_PRIVACY_POLICY_DESC => Texts["WE_HAVE_UPDATED_OUR_PRIVACY_POLICY_DESC"];
        public static string SOCIAL_VK => Texts["SOCIAL_VK"];
        public static string BONUSCARD_SELECT_PRICE => Texts["BONUSCARD_SELECT_PRICE"];
        public static string TIERED_LOYALTY_MESSAGE => Texts["TIERED_LOYALTY_MESSAGE"];
        public static string TO_BE_CLOSED_AT => Texts["TO_BE_CLOSED_AT"];
        public static string PAYMENT_PROCESS_SUCCESS_HEADER => Texts["PAYMENT_PROCESS_SUCCESS_HEADER"];
        public static string OUT_LOCATION_WITH_PICKUP => Texts["OUT_LOCATION_WITH_PICKUP"];
        public static string ORDERS_HISTORY_YES_REMOVE_THEM => Texts["ORDERS_HISTORY_YES_REMOVE_THEM"];
        public static string NO_UNPAID_BILLS => Texts["NO_UNPAID_BILLS"];
        public static string ENTER_VALID_AREA_PHONE_CODE => Texts["ENTER_VALID_AREA_PHONE_CODE"];
        public static string CALL => Texts["CALL"];
        public static string SOCIAL_TWITTER => Texts["SOCIAL_TWITTER"];
        public static string REDEEM => Texts["REDEEM"];
        public static string SOCIAL_FACEBOOK => Texts["SOCIAL_FACEBOOK"];
        public static string ORDERS_HISTORY_YES_KEEP_THEM => Texts["ORDERS_HISTORY_YES_KEEP_THEM"];
        public static string PAYMENT_BANK_CARD_COURIER => Texts["PAYMENT_BANK_CARD_COURIER"];
        public static string NOT_ENOUGH_POINTS_MULTICODE => Texts["NOT_ENOUGH_POINTS_MULTICODE"];
        public static string OFFER_NO_DO_ITEM_ON_THIS_ADDRESS => Texts["OFFER_NO_DO_ITEM_ON_THIS_ADDRESS"];
        public static string WE_WILL_PROCESS_YOUR_ORDER_LATER => Texts["WE_WILL_PROCESS_YOUR_ORDER_LATER"];
        public static string ORDERS_HISTORY_REMOVE_CURRENT_ORDER => Texts["ORDERS_HISTORY_REMOVE_CURRENT_ORDER"];
        public static string YOUR_ORDER_FROM_HEADER => Texts["YOUR_ORDER_FROM_HEADER"];
        public static string LEAVE_FEEDBACK_NOT_THIS_TIME => Texts["LEAVE_FEEDBACK_NOT_THIS_TIME"];
        /// <summary>
        /// Unit label appended by FormattedDistance after the converted value when the platform is
        /// not metric.
        /// </summary>
        public static string MILES => Texts["MILES"];
        public static string ORDERING_NOT_AVAILABLE_THIS_AREA => Texts["ORDERING_NOT_AVAILABLE_THIS_AREA"];
        public static string PAYMENT_PROCESS_FAILED_SERVER_ERROR => Texts["PAYMENT_PROCESS_FAILED_SERVER_ERROR"];
        public static string TERMS_OF_USE => Texts["TERMS_OF_USE"];
        public static string SEND_ERROR_LOGS_MESSAGE => Texts["SEND_ERROR_LOGS_MESSAGE"];
        public static string CHECKOUT_PICKUP_TIME => Texts["CHECKOUT_PICKUP_TIME"];
        public static string DONATION_TOTAL => Texts["DONATION_TOTAL"];
        public static string DO_SELECT_THE_REWARD => Texts["DO_SELECT_THE_REWARD"];
        public static string DO_SUBTOTAL => Texts["DO_SUBTOTAL"];
        public static string PLEASE_RESTART_APP => Texts["PLEASE_RESTART_APP"];
        public static string DO_PRECHEK_FAIL => Texts["DO_PRECHEK_FAIL"];
        public static string DO_STATUS_SAY_YOUR_ORDER_NUMBER_TO_CASHIER => Texts["DO_STATUS_SAY_YOUR_ORDER_NUMBER_TO_CASHIER"];
        public static string DO_TWO_THREE_FOUR_OPTIONS_ENDING => Texts["DO_TWO_THREE_FOUR_OPTIONS_ENDING"];
        public static string GIFT_CERTIFICATE_PRESENT_HEADER => Texts["GIFT_CERTIFICATE_PRESENT_HEADER"];
        public static string BILLING_SUBTOTAL => Texts["BILLING_SUBTOTAL"];
        public static string GO_SETTINGS_FOR_LOCATION => Texts["GO_SETTINGS_FOR_LOCATION"];
        public static string CTA_WARNING_MESSAGE_TEXT_DELIVERY => Texts["CTA_WARNING_MESSAGE_TEXT_DELIVERY"];
        public static string GIFT_CERTIFICATE_YOUR_EMAIL_PLACEHOLDER => Texts["GIFT_CERTIFICATE_YOUR_EMAIL_PLACEHOLDER"];
        public static string PAYMENT_CACHE_COURIER => Texts["PAYMENT_CACHE_COURIER"];
        public static string I_ACCEPT_PRIVACY_POLICY => Texts["I_ACCEPT_PRIVACY_POLICY"];
        public static string HOUR5 => Texts["HOUR5"];
        public static string HOUR2 => Texts["HOUR2"];
        public static string HOUR1 => Texts["HOUR1"];
        public static string NEXT => Texts["NEXT"];
        public static string PICKUP => Texts["PICKUP"];
        public static string ORDERING_TIME_ASAP => Texts["ORDERING_TIME_ASAP"];
        public static string PLACEHOLDER_EMAIL => Texts["PLACEHOLDER_EMAIL"];
        public static string NOT_NOW => Texts["NOT_NOW"];
        /// <summary>
        /// Unit label appended by FormattedDistance after the unconverted value when the platform
        /// reports metric units.
        /// </summary>
        public static string KILOMETERS => Texts["KILOMETERS"];
        public static string DO_CANNOT_CREATE_ORDER_INTEGRATION_ERROR => Texts["DO_CANNOT_CREATE_ORDER_INTEGRATION_ERROR"];
        public static string INET_REQUIRED_TO_CONTINUE => Texts["INET_REQUIRED_TO_CONTINUE"];
        public static string ORDER_TIME => Texts["ORDER_TIME"];
        public static string GOT_IT_THANKS => Texts["GOT_IT_THANKS"];
        public static string GO_TO_SETTINGS_FOR_STORAGE => Texts["GO_TO_SETTINGS_FOR_STORAGE"];
        /// <summary>
        /// Template for EnterVerifiactionCodeHeader, where {0} receives the login string passed by
        /// the caller.
        /// </summary>
        public static string ENTER_VERIFICATION_CODE_HEADER => Texts["ENTER_VERIFICATION_CODE_HEADER"];
        public static string ORDERING_TIME_ASAP_WITHOUT_PARAMS => Texts["ORDERING_TIME_ASAP_WITHOUT_PARAMS"];
        public static string BAD_REQUEST_ERROR_TEXT => Texts["BAD_REQUEST_ERROR_TEXT"];
        public static string YOUR_APPROVED_ORDER_HINT => Texts["YOUR_APPROVED_ORDER_HINT"];
        public static string PLACEHOLDER_DEFAULT => Texts["PLACEHOLDER_DEFAULT"];
        public static string CTA_MAKE_AN_ORDER => Texts["CTA_MAKE_AN_ORDER"];
        public static string ORDER_NUMBER_WILL_BE_ADDED_IN_A_MINUTE => Texts["ORDER_NUMBER_WILL_BE_ADDED_IN_A_MINUTE"];
        public static string ORDER_NUMBER_HEADER => Texts["ORDER_NUMBER_HEADER"];
        public static string ORDER => Texts["ORDER"];
        public static string ORDER_NUMBER_HEADER_EAT_IN => Texts["ORDER_NUMBER_HEADER_EAT_IN"];
        public static string DO_STATUS_OK_NO_NUMBER => Texts["DO_STATUS_OK_NO_NUMBER"];
        /// <summary>
        /// Template used by GetPresent only when points is positive. The point count fills {0}.
        /// Reading this property directly gives the raw template with the placeholder still in it.
        /// </summary>
        public static string GET_PRESENT => Texts["GET_PRESENT"];
        public static string SEARCHING_LOCATION => Texts["SEARCHING_LOCATION"];
        public static string LINKED_ACCOUNTS => Texts["LINKED_ACCOUNTS"];
        public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY => Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY"];
        public static string ARE_YOU_SURE_YOU_WANT_TO_LOGOUT => Texts["ARE_YOU_SURE_YOU_WANT_TO_LOGOUT"];
        public static string SUBMIT_YOUR_EMAIL => Texts["SUBMIT_YOUR_EMAIL"];
        public static string PICKUP_TIME_HEADER => Texts["PICKUP_TIME_HEADER"];
        public static string OUT_LOCATION_WITHOUT_PICKUP => Texts["OUT_LOCATION_WITHOUT_PICKUP"];
        public static string PLACEHOLDER_TIME => Texts["PLACEHOLDER_TIME"];
        public static string LINK_EMAIL => Texts["LINK_EMAIL"];
        public static string ORDERING_MAX_OPTIONS => Texts["ORDERING_MAX_OPTIONS"];
        public static string PAYMENT_ANDROID_PAY => Texts["PAYMENT_ANDROID_PAY"];
        public static string DONE => Texts["DONE"];
        public static string EDIT_PROFILE => Texts["EDIT_PROFILE"];
        public static string PAY_WITH_NEW_CARD_YD_B2P => Texts["PAY_WITH_NEW_CARD_YD_B2P"];
        public static string DO_STATUS_SAY_YOUR_NAME_TO_CASHIER => Texts["DO_STATUS_SAY_YOUR_NAME_TO_CASHIER"];
        public static string DISCOUNT => Texts["DISCOUNT"];
        public static string AUTORIZATION_MORE => Texts["AUTORIZATION_MORE"];
        public static string CANNOT_APPLY_DISCOUNT_TO_ORDER_GIFTS_ALREADY_EXIST => Texts["CANNOT_APPLY_DISCOUNT_TO_ORDER_GIFTS_ALREADY_EXIST"];
        public static string SAVE_AND_SELECT_CARD => Texts["SAVE_AND_SELECT_CARD"];
        public static string LOADING => Texts["LOADING"];
        public static string FIRST_LAUNCH_NO_INTERNET => Texts["FIRST_LAUNCH_NO_INTERNET"];
        public static string SURVEY_ERROR_INCORRECT_EMAIL => Texts["SURVEY_ERROR_INCORRECT_EMAIL"];
        public static string DO_TOTAL => Texts["DO_TOTAL"];
        public static string DO_MANY_OPTIONS_ENDING => Texts["DO_MANY_OPTIONS_ENDING"];
        public static string FIRST_LAUNCH_NO_INTERNET_PROXY => Texts["FIRST_LAUNCH_NO_INTERNET_PROXY"];
        public static string CANCELED => Texts["CANCELED"];
        public static string INTERNAL_SERVER_ERROR_TEXT => Texts["INTERNAL_SERVER_ERROR_TEXT"];
        public static string PRIVACY_POLICY => Texts["PRIVACY_POLICY"];
        public static string GIFT_CERTIFICATE_PRICE_HEADER => Texts["GIFT_CERTIFICATE_PRICE_HEADER"];
        public static string TODAY => Texts["TODAY"];
        public static string ORDERING_TIME_LATER => Texts["ORDERING_TIME_LATER"];
        public static string VIA_PAYMENT_BANK_CARD_APP => Texts["VIA_PAYMENT_BANK_CARD_APP"];
        public static string DELIVERY_SERVICE_PHONE => Texts["DELIVERY_SERVICE_PHONE"];
        public static string ORDER_NUMBER_HEADER_DELIVERY => Texts["ORDER_NUMBER_HEADER_DELIVERY"];
        public static string CARD_PAYMENT => Texts["CARD_PAYMENT"];
        public static string COPIED => Texts["COPIED"];
        public static string FEEDBACK_THANK_YOU_MAX_RATING => Texts["FEEDBACK_THANK_YOU_MAX_RATING"];
        public static string FAILED_FIRST_LAUNCH_TRY_AGAIN1 => Texts["FAILED_FIRST_LAUNCH_TRY_AGAIN1"];
        public static string CHANGE_PHOTO_ACTION => Texts["CHANGE_PHOTO_ACTION"];
        public static string YES_APPROVE_ORDER => Texts["YES_APPROVE_ORDER"];
        /// <summary>
        /// Template used by NotEnoughtPoints, where the integer argument fills {0}.
        /// </summary>
        public static string NOT_ENOUGH_POINTS => Texts["NOT_ENOUGH_POINTS"];
        public static string MODIFIERS_WERE_NOT_ADDED => Texts["MODIFIERS_WERE_NOT_ADDED"];
        public static string YOUR_CART_IS_EMPTY => Texts["YOUR_CART_IS_EMPTY"];
        public static string TAP_TO_SELECT => Texts["TAP_TO_SELECT"];
        public static string DELIVERY => Texts["DELIVERY"];
        public static string LEAVE_COMMENT_WHY_LOW_RATE => Texts["LEAVE_COMMENT_WHY_LOW_RATE"];
        public static string DELIVERY_SUCCESS => Texts["DELIVERY_SUCCESS"];
        public static string DO_PRECHECK_TIMEOUT => Texts["DO_PRECHECK_TIMEOUT"];
        public static string MY_RECENT_ORDERS => Texts["MY_RECENT_ORDERS"];
        public static string YOUR_NOT_APPROVED_ORDER_HINT => Texts["YOUR_NOT_APPROVED_ORDER_HINT"];
        public static string PRESENT_VALIDATION_SCREEN_DIGITAL_VALIDATION_CODE => Texts["PRESENT_VALIDATION_SCREEN_DIGITAL_VALIDATION_CODE"];
        public static string CANCEL => Texts["CANCEL"];
        public static string WE_CANNOT_PROCESS_YOUR_ORDER => Texts["WE_CANNOT_PROCESS_YOUR_ORDER"];
        public static string DELETE_THIS_BANK_CARD => Texts["DELETE_THIS_BANK_CARD"];
        public static string DO_ADDRESS_DETAILS => Texts["DO_ADDRESS_DETAILS"];
        public static string ORDER_CANCELED_HINT => Texts["ORDER_CANCELED_HINT"];
        public static string DELIVERY_UNVAILABLE_MINIMAL_ORDER => Texts["DELIVERY_UNVAILABLE_MINIMAL_ORDER"];
        public static string COMPLETE_CHECKOUT => Texts["COMPLETE_CHECKOUT"];
        public static string DO_REDEEM_PRESENT_TITLE => Texts["DO_REDEEM_PRESENT_TITLE"];
        public static string PAY => Texts["PAY"];
        public static string FEEDBACK_SEARCH_OUTLET_MAP_HEADER => Texts["FEEDBACK_SEARCH_OUTLET_MAP_HEADER"];
        public static string YOU_CAN_LEAVE_COMMENT_HERE => Texts["YOU_CAN_LEAVE_COMMENT_HERE"];
        public static string GIFT_CERTIFICATE_ENTER_YOUR_EMAIL => Texts["GIFT_CERTIFICATE_ENTER_YOUR_EMAIL"];
        public static string YOUR_CART_IS_EMPTY_DETAILS => Texts["YOUR_CART_IS_EMPTY_DETAILS"];
        public static string CHECKOUT_DELIVERY_TIME => Texts["CHECKOUT_DELIVERY_TIME"];
        public static string SEARCH_FOR_AN_OUTLET => Texts["SEARCH_FOR_AN_OUTLET"];
        public static string MORE_INFO => Texts["MORE_INFO"];
        public static string DONT_CLOSE_SCREEN_WHILE_PAYMENT => Texts["DONT_CLOSE_SCREEN_WHILE_PAYMENT"];
        public static string PLACEHOLDER_BIRTHDAY => Texts["PLACEHOLDER_BIRTHDAY"];
        public static string GET_PRESENT_WITHOUT_REMOVING_POINTS => Texts["GET_PRESENT_WITHOUT_REMOVING_POINTS"];
        public static string RATE => Texts["RATE"];
        public static string DO_REQUIRED => Texts["DO_REQUIRED"];
        public static string CTA_ANOTHER_LOCATION_DESCRIPTION => Texts["CTA_ANOTHER_LOCATION_DESCRIPTION"];
        public static string DO_REDEEM_PRESEN_IN_ORDER_DESCRIPTION => Texts["DO_REDEEM_PRESEN_IN_ORDER_DESCRIPTION"];
        public static string YOUR_ORDER => Texts["YOUR_ORDER"];
        public static string CONFIRM_CLOSE_VALIDATION_SCREEN_DIGITAL_VALIDATION => Texts["CONFIRM_CLOSE_VALIDATION_SCREEN_DIGITAL_VALIDATION"];
        public static string CATERING_SERVICE_PHONE => Texts["CATERING_SERVICE_PHONE"];
        public static string ORDERS_HISTORY_NO_REMOVE_THEM => Texts["ORDERS_HISTORY_NO_REMOVE_THEM"];
        public static string DO_DELIVERY_FEE => Texts["DO_DELIVERY_FEE"];
        /// <summary>
        /// The key starts with a digit, which a C# identifier cannot, so the property name carries
        /// a TEXT_ prefix while the lookup still uses the key without it. This is one of the places
        /// where the name and the key differ.
        /// </summary>
        public static string TEXT_5DAYS => Texts["5DAYS"];
        public static string DUPLICATE_PAYMENT_WAS_HANDLED => Texts["DUPLICATE_PAYMENT_WAS_HANDLED"];
        public static string AUTHORIZATION_REQUESTS_LIMIT_ERROR => Texts["AUTHORIZATION_REQUESTS_LIMIT_ERROR"];
        public static string SOON => Texts["SOON"];
        public static string DISCOUNT_WILL_BE_APPLIED_TO_ORDER_IN_CHECKOUT => Texts["DISCOUNT_WILL_BE_APPLIED_TO_ORDER_IN_CHECKOUT"];
        public static string DELIVERY_PROCESS_SHORT_DESCRIPTION => Texts["DELIVERY_PROCESS_SHORT_DESCRIPTION"];
        public static string LANGUAGE => Texts["LANGUAGE"];
        public static string PLEASE_LEAVE_COMMENT_IN_APP_STORE => Texts["PLEASE_LEAVE_COMMENT_IN_APP_STORE"];
        public static string DO_REDEEM_PRESEN_IN_ORDER_HEADER => Texts["DO_REDEEM_PRESEN_IN_ORDER_HEADER"];
        public static string PRESENT_TO_FRIEND => Texts["PRESENT_TO_FRIEND"];
        public static string PICKUP_PROCESS_SHORT_DESCRIPTION => Texts["PICKUP_PROCESS_SHORT_DESCRIPTION"];
        public static string TRY_USE_WIFI_CONNECTION => Texts["TRY_USE_WIFI_CONNECTION"];
        public static string SOCIAL_INSTAGRAM => Texts["SOCIAL_INSTAGRAM"];
        public static string PAYMENT_PROCESS_FAILED_ANY_ERROR => Texts["PAYMENT_PROCESS_FAILED_ANY_ERROR"];
        public static string DO_TAX => Texts["DO_TAX"];
        public static string CONFIRM_CLOSE_VALIDATION_SCREEN => Texts["CONFIRM_CLOSE_VALIDATION_SCREEN"];
        public static string SURVEY_ERROR_INCORRECT_SURVEY => Texts["SURVEY_ERROR_INCORRECT_SURVEY"];
        public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE => Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE"];
        public static string SURVEY_ERROR_INCORRECT_BIO => Texts["SURVEY_ERROR_INCORRECT_BIO"];
        /// <summary>
        /// Same naming rule as TEXT_5DAYS: the property has a TEXT_ prefix because the key begins
        /// with a digit.
        /// </summary>
        public static string TEXT_2DAYS => Texts["2DAYS"];
        public static string NEED_TO_PAY_VALUE => Texts["NEED_TO_PAY_VALUE"];
        public static string DO_REDEEM_PRESEN_NOW_DESCRIPTION => Texts["DO_REDEEM_PRESEN_NOW_DESCRIPTION"];
        public static string FEEDBACK_HEADER => Texts["FEEDBACK_HEADER"];
        public static string DO_ORDER_SUBHEADER => Texts["DO_ORDER_SUBHEADER"];
        public static string NAVIGATION_TECHSUPPORT => Texts["NAVIGATION_TECHSUPPORT"];
        public static string WRONG_PRICE_NO_DESCRIPTION => Texts["WRONG_PRICE_NO_DESCRIPTION"];
        public static string SURVEY_ERROR_INCORRECT_NUMBER_NO_PREFIX => Texts["SURVEY_ERROR_INCORRECT_NUMBER_NO_PREFIX"];
        public static string WARNING_DELIVERY_UNVAILABLE_NO_INTERNET => Texts["WARNING_DELIVERY_UNVAILABLE_NO_INTERNET"];
        public static string SUPPORT_SAY_YOU_ID_TO_OPERATOR => Texts["SUPPORT_SAY_YOU_ID_TO_OPERATOR"];
        public static string SEND_ERROR_LOGS => Texts["SEND_ERROR_LOGS"];
        public static string SELECT_PICTURE => Texts["SELECT_PICTURE"];
        public static string SELECT_PAYMENT_METHOD_ERROR => Texts["SELECT_PAYMENT_METHOD_ERROR"];
        public static string TIERED_LOYALTY_DESCRIPTION => Texts["TIERED_LOYALTY_DESCRIPTION"];
        /// <summary>
        /// Same naming rule as TEXT_5DAYS: the property has a TEXT_ prefix because the key begins
        /// with a digit.
        /// </summary>
        public static string TEXT_1DAY => Texts["1DAY"];
        public static string BC_VALIDATION_HINT => Texts["BC_VALIDATION_HINT"];
        public static string SHARE_YOUR_PROMOCODE => Texts["SHARE_YOUR_PROMOCODE"];
        /// <summary>
        /// Returned unformatted by GetPresent when points is zero or negative, so this text is not
        /// passed through string.Format and needs no placeholder.
        /// </summary>
        public static string GET_PRESENT_WITHOUT_POINTS => Texts["GET_PRESENT_WITHOUT_POINTS"];
        public static string NAVIGATION_SHARE_WITH_FRIEND => Texts["NAVIGATION_SHARE_WITH_FRIEND"];
        public static string DO_NO_PROCESSES_FOR_ORDER => Texts["DO_NO_PROCESSES_FOR_ORDER"];
        public static string TRY_AGAIN => Texts["TRY_AGAIN"];
        public static string FORCE_UPDATE => Texts["FORCE_UPDATE"];
        public static string SHARE_TO_FRIENDS_BUTTON => Texts["SHARE_TO_FRIENDS_BUTTON"];
        public static string SURVEY_ERROR_INCORRECT_DATE => Texts["SURVEY_ERROR_INCORRECT_DATE"];
        public static string CLEAR => Texts["CLEAR"];
        public static string SHOULD_ACCEPT_PRIVACY_POLICY => Texts["SHOULD_ACCEPT_PRIVACY_POLICY"];
        public static string PAYMENT => Texts["PAYMENT"];
        public static string ALL_BILLS_HEADER => Texts["ALL_BILLS_HEADER"];
        public static string CARDS_AND_PAYMENT_METHODS => Texts["CARDS_AND_PAYMENT_METHODS"];
        public static string DO_PROCESS_CHOOSE_MESSAGE_TITLE => Texts["DO_PROCESS_CHOOSE_MESSAGE_TITLE"];
        public static string CART_HEADER => Texts["CART_HEADER"];
        public static string CLOSE => Texts["CLOSE"];
        public static string UPLOAD_PHOTO => Texts["UPLOAD_PHOTO"];
        public static string NAVIGATION_USER_INFO => Texts["NAVIGATION_USER_INFO"];
        public static string DONT_CLOSE_APP_DURING_PAY => Texts["DONT_CLOSE_APP_DURING_PAY"];
        public static string LATER => Texts["LATER"];
        public static string SORRY_FUNCTION_UNVAILABLE => Texts["SORRY_FUNCTION_UNVAILABLE"];
        public static string DELIVERY_SERVICE_IS_CLOSED => Texts["DELIVERY_SERVICE_IS_CLOSED"];
        public static string RECENT_SEARCH => Texts["RECENT_SEARCH"];
        public static string GET_DIRECTIONS => Texts["GET_DIRECTIONS"];
        public static string FEEDBACK_ENTER_ADEQUATE_COMMENT => Texts["FEEDBACK_ENTER_ADEQUATE_COMMENT"];
        public static string DO_TIP => Texts["DO_TIP"];
        public static string FREE => Texts["FREE"];
        public static string CTA_WARNING_MESSAGE_TEXT_PICKUP => Texts["CTA_WARNING_MESSAGE_TEXT_PICKUP"];
        public static string BILL_CURRENT_STATUS_HEADER_TARIFF => Texts["BILL_CURRENT_STATUS_HEADER_TARIFF"];
        public static string DONATION_HEADER => Texts["DONATION_HEADER"];
        public static string MAIN_SCREEN_MORE_BUTTON => Texts["MAIN_SCREEN_MORE_BUTTON"];
        public static string SUBMIT => Texts["SUBMIT"];
        public static string NO_NOT_APPROVED_YET => Texts["NO_NOT_APPROVED_YET"];
        public static string ORDER_NUMBER_HEADER_PICK_UP => Texts["ORDER_NUMBER_HEADER_PICK_UP"];
        public static string SELECT_GIFT_IMAGE => Texts["SELECT_GIFT_IMAGE"];
        public static string TRY_MOVE_TO_INTERNAL_MEMORY => Texts["TRY_MOVE_TO_INTERNAL_MEMORY"];
        /// <summary>
        /// HTML template read by AppEula, which puts the terms-of-use URL into {0}. Reading it
        /// directly gives the unfilled template.
        /// </summary>
        public static string APP_EULA_HTML => Texts["APP_EULA_HTML"];
        public static string FEEDBACK_OUTLET_PLACEHOLDER => Texts["FEEDBACK_OUTLET_PLACEHOLDER"];
        public static string SELECT_PAYMENT_METHOD => Texts["SELECT_PAYMENT_METHOD"];
        public static string PLACEHOLDER_DATE => Texts["PLACEHOLDER_DATE"];
        public static string CANNOT_USE_MORE_THAN_ONE_PRESENT_MULTICODE => Texts["CANNOT_USE_MORE_THAN_ONE_PRESENT_MULTICODE"];
        public static string SURVEY_ERROR_INCORRECT_NUMBER => Texts["SURVEY_ERROR_INCORRECT_NUMBER"];
        public static string SURVEY_ERROR_INCORRECT_DATE_ONLY_IN_FUTURE => Texts["SURVEY_ERROR_INCORRECT_DATE_ONLY_IN_FUTURE"];
        public static string YES => Texts["YES"];

        public static string ORDER_CASH_CANCELED_HINT => Texts["ORDER_CASH_CANCELED_HINT"];
        public static string PAYMENT_PROCESS_CARD_WAS_NOT_ADDED => Texts["PAYMENT_PROCESS_CARD_WAS_NOT_ADDED"];
        public static string OFFER_DO_LINKED_TO_HIDDEN_POSITION => Texts["OFFER_DO_LINKED_TO_HIDDEN_POSITION"];
        public static string CONFIRM_GIFT_CERTIFICATE_PAYMENT => Texts["CONFIRM_GIFT_CERTIFICATE_PAYMENT"];
        public static string SUBMIT_YOUR_PHONE => Texts["SUBMIT_YOUR_PHONE"];
        public static string SOCIAL_OK => Texts["SOCIAL_OK"];
        public static string WISH_TO_SUBSCRIBE_TO_PUSH_DESCRIPTION => Texts["WISH_TO_SUBSCRIBE_TO_PUSH_DESCRIPTION"];
        public static string PAYMENT_METHOD_HINT => Texts["PAYMENT_METHOD_HINT"];
        public static string PUBLIC_ID => Texts["PUBLIC_ID"];
        public static string DONATE => Texts["DONATE"];
        public static string SEARCH_FOR_AN_ADDRESS => Texts["SEARCH_FOR_AN_ADDRESS"];
        public static string WE_HAVE_UPDATED_OUR_TERMS_OF_USE => Texts["WE_HAVE_UPDATED_OUR_TERMS_OF_USE"];
        public static string WE_HAVE_UPDATED_OUR_TERMS_OF_USE_DESC => Texts["WE_HAVE_UPDATED_OUR_TERMS_OF_USE_DESC"];
        public static string MODIFIERS_WERE_NOT_SELECTED => Texts["MODIFIERS_WERE_NOT_SELECTED"];
        public static string YOUR_CURRENT_ORDERS => Texts["YOUR_CURRENT_ORDERS"];
        public static string REMOTE_PRESENT_VALIDATION_HINT => Texts["REMOTE_PRESENT_VALIDATION_HINT"];
        public static string NAVIGATION_SETTINGS => Texts["NAVIGATION_SETTINGS"];
        public static string CHECKOUT => Texts["CHECKOUT"];
        public static string ORDERING_CART_HEADER => Texts["ORDERING_CART_HEADER"];
        /// <summary>
        /// Template for GetRemotePresent, where the point count fills {0}. Unlike GET_PRESENT, no
        /// alternative key is chosen for zero points.
        /// </summary>
        public static string GET_REMOTE_PRESENT => Texts["GET_REMOTE_PRESENT"];
        public static string SOCIAL_LOGIN_HEADER_EXISTING_ACCOUNT => Texts["SOCIAL_LOGIN_HEADER_EXISTING_ACCOUNT"];
        public static string APPROVE_ORDER_QUESTION => Texts["APPROVE_ORDER_QUESTION"];
        public static string ENTER_SUM => Texts["ENTER_SUM"];
        public static string SELECT_GIFT_CERTIFICATE => Texts["SELECT_GIFT_CERTIFICATE"];
        public static string DC_SLIDESHOW_SECTION_ACTION_TEXT => Texts["DC_SLIDESHOW_SECTION_ACTION_TEXT"];
        public static string DO_MENU_HEADER_PICKUP_EATIN => Texts["DO_MENU_HEADER_PICKUP_EATIN"];
        public static string FAILED_UP_ALL_TEN_VALIDATION_CODES => Texts["FAILED_UP_ALL_TEN_VALIDATION_CODES"];
        public static string GET_PRESENT_DIGITAL_VALIDATION_CODE => Texts["GET_PRESENT_DIGITAL_VALIDATION_CODE"];
        public static string COMMISSION_VALUE => Texts["COMMISSION_VALUE"];
        public static string YES_DELETE_MY_ACCOUNT => Texts["YES_DELETE_MY_ACCOUNT"];
        public static string DONT_CLEAR => Texts["DONT_CLEAR"];
        public static string CANT_GET_ADDRESS_BY_GEOCODE => Texts["CANT_GET_ADDRESS_BY_GEOCODE"];
        public static string REWARDS => Texts["REWARDS"];
        public static string DO_FROM_PRICE => Texts["DO_FROM_PRICE"];
        public static string PLACEHOLDER_PHONE => Texts["PLACEHOLDER_PHONE"];
        public static string CREDIT_CARD_DATE => Texts["CREDIT_CARD_DATE"];
        public static string PRESENT_VALIDATION_HINT => Texts["PRESENT_VALIDATION_HINT"];
        public static string CANT_REPEAT_LAST_ORDER => Texts["CANT_REPEAT_LAST_ORDER"];
        public static string NAVIGATION_ABOUT_US => Texts["NAVIGATION_ABOUT_US"];
        public static string PLACEHOLDER_NOT_SELECTED => Texts["PLACEHOLDER_NOT_SELECTED"];
        public static string SOCIAL_LOGIN_WITH_FACEBOOK => Texts["SOCIAL_LOGIN_WITH_FACEBOOK"];
        public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY_DESC => Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY_DESC"];
        public static string CANT_ACCEPT_THIS_ORDER => Texts["CANT_ACCEPT_THIS_ORDER"];
        public static string PLEASE_ENTER_FEEDBACK_RATING => Texts["PLEASE_ENTER_FEEDBACK_RATING"];
        public static string SOCIAL_LOGIN_WITH_GOOGLE => Texts["SOCIAL_LOGIN_WITH_GOOGLE"];
        public static string AUTORIZATION_CHOOSE_OTHER_AUTH_TYPE => Texts["AUTORIZATION_CHOOSE_OTHER_AUTH_TYPE"];
        public static string PWP_SLIDESHOW_SECTION_ACTION_TEXT => Texts["PWP_SLIDESHOW_SECTION_ACTION_TEXT"];
        public static string GIFT_CERTIFICATE_ENTER_YOUR_EMAIL_HINT => Texts["GIFT_CERTIFICATE_ENTER_YOUR_EMAIL_HINT"];
        public static string CTA_LAST_DELIVERY_ADDRESS => Texts["CTA_LAST_DELIVERY_ADDRESS"];
        public static string BILL_CURRENT_STATUS_HEADER_DETALIZATION => Texts["BILL_CURRENT_STATUS_HEADER_DETALIZATION"];
        public static string DONT_ASK_ME_AGAIN => Texts["DONT_ASK_ME_AGAIN"];
        public static string SHARE_OFFER_WALL_TEXT => Texts["SHARE_OFFER_WALL_TEXT"];
        public static string BC_SLIDESHOW_SECTION_ACTION_TEXT => Texts["BC_SLIDESHOW_SECTION_ACTION_TEXT"];
        public static string TOMORROW => Texts["TOMORROW"];
        public static string PAYMENT_APPLE_PAY => Texts["PAYMENT_APPLE_PAY"];
        public static string ORDER_NUMBER_HEADER_CATERING => Texts["ORDER_NUMBER_HEADER_CATERING"];
        public static string CREDIT_CARD_NUMBER => Texts["CREDIT_CARD_NUMBER"];
        public static string CREDIT_CARD_INCORRECT_CHECKSUM => Texts["CREDIT_CARD_INCORRECT_CHECKSUM"];
        public static string PROMOCODE_HEADER => Texts["PROMOCODE_HEADER"];

        /// <summary>
        /// Chooses between two keys by the sign of points. A positive count fills the GET_PRESENT
        /// template, and anything else returns the placeholder-free GET_PRESENT_WITHOUT_POINTS
        /// text.
        /// </summary>
        public static string GetPresent(int points)
        {
            // Zero and every negative value take this branch, so for example -5 and 0 both yield
            // GET_PRESENT_WITHOUT_POINTS and never show a number.
            if (points <= 0)
                return GET_PRESENT_WITHOUT_POINTS;
            // With points = 150, the {0} in GET_PRESENT becomes "150", formatted with the current
            // culture. A template without {0} is returned unchanged. A malformed brace sequence
            // throws FormatException.
            return string.Format(GET_PRESENT, points);
        }

        /// <summary>
        /// Formats GET_REMOTE_PRESENT with the point count and applies no range check, so 0 or a
        /// negative number is inserted as is. For example, -3 puts "-3" into {0}.
        /// </summary>
        public static string GetRemotePresent(int points)
        {
            return string.Format(GET_REMOTE_PRESENT, points);
        }

        /// <summary>
        /// Fills NOT_ENOUGH_POINTS with the given number via string.Format. The value is not
        /// checked, so any integer, including 0, appears in the text.
        /// </summary>
        public static string NotEnoughtPoints(int points)
        {
            return string.Format(NOT_ENOUGH_POINTS, points);
        }

        /// <summary>
        /// Does not read any text key. It guards against missing input and otherwise passes the raw
        /// amount string to the partner formatter, returning whatever that produces.
        /// </summary>
        public static string ValidationScreenAmount(string amount)
        {
            // Both null and "" give an empty string, so the formatter is only ever called with at
            // least one character. A whitespace-only string such as " " is not caught here and is
            // passed on.
            if (string.IsNullOrEmpty(amount))
                return "";
            // The result depends entirely on Formatter.FormatAmount, which this class does not
            // define. Any parsing of the amount string, and any failure on input that is not a
            // number, happens there.
            return global::SyveTor.Partner.Utils.Formatter.FormatAmount(amount);
        }

        /// <summary>
        /// Inserts min into {0} and max into {1} of WRONG_PRICE in the order given. Swapping the
        /// arguments swaps them in the sentence. A null argument is written as an empty string by
        /// string.Format.
        /// </summary>
        public static string WrongPrice(string min, string max)
        {
            return string.Format(WRONG_PRICE, min, max);
        }

        /// <summary>
        /// Places the time string into {0} of PRESENT_WILL_BE_ENABLED_AT unchanged. The caller
        /// decides the time format, and null becomes an empty string in the output.
        /// </summary>
        public static string PresentWillBeEnabledAt(string time)
        {
            return string.Format(PRESENT_WILL_BE_ENABLED_AT, time);
        }

        /// <summary>
        /// Builds a list of item names that follows the ORDERS_HISTORY_SOME_ITEMS_UNAVAILABLE text,
        /// with each name on its own line. Passing null throws NullReferenceException at
        /// data.Count.
        /// </summary>
        public static string OrdersHistorySomeItemsUnavailable(List<string> data)
        {
            // Starting with a newline puts the first item on the line below the prefix text. For
            // an empty list this newline is all that is appended, so the result is the prefix text
            // plus "\n".
            string unavailableList = "\n";

            // Items are added in list order, and each element is concatenated as is, so a null
            // element adds nothing.
            for (int i = 0; i < data.Count; i++)
            {
                unavailableList += data[i];
                // The separator is added only between items, never after the last one. For ["Tea",
                // "Cake"] the built part is "\nTea,\nCake". A single item gives "\nTea" with no
                // comma.
                if (i < data.Count - 1)
                    unavailableList += ",\n";
            }

            // The list follows the localized text immediately, so any space or colon before it has
            // to be part of the translated text.
            return ORDERS_HISTORY_SOME_ITEMS_UNAVAILABLE + unavailableList;
        }

        /// <summary>
        /// Fills {0} of ENTER_VERIFICATION_CODE_HEADER with the login exactly as passed, whether it
        /// is a phone number or an email. No masking or formatting is done here.
        /// </summary>
        public static string EnterVerifiactionCodeHeader(string login)
        {
            return string.Format(ENTER_VERIFICATION_CODE_HEADER, login);
        }

        /// <summary>
        /// Returns the resend-code text either with a countdown filled into {0}, when seconds is
        /// positive, or with the countdown markup removed. For 0 or a negative value, the else
        /// branch removes every "(", ")" and literal "{0}" from the template, so the text reads
        /// without a timer.
        /// </summary>
        public static string AuthorizationRequestVerificationCodeAgain(long seconds)
        {
            string timeResult = "";

            if (seconds > 0)
            {
                // TimeSpan.FromSeconds takes a double, so the long is widened implicitly. The span
                // is used only to get a two-digit seconds component.
                TimeSpan ts = TimeSpan.FromSeconds(seconds);
                // The "ss" custom format writes the seconds component as two digits, 00 to 59, and
                // the minutes part is written as a fixed 0. For seconds = 45 this gives "0:45".
                // For 7 it gives "0:07".
                timeResult = $"0:{ts.ToString(@"ss")}";

                // The built time string replaces {0} in the template. The bracket characters
                // around it stay, because only the else branch strips them.
                return string.Format(AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN, timeResult);
            }
            else
                return AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN.Replace("(", "").Replace(")", "").Replace(@"{0}", "");
        }

        /// <summary>
        /// Formats a distance to two decimal places followed by a localized unit label. The input
        /// is shown unchanged as kilometres, or converted to miles, depending on the platform
        /// setting.
        /// </summary>
        public static string FormattedDistance(double distance)
        {
            // Engine.Instance.Platform is read on every call, so a change to the platform's metric
            // setting affects the next result without any reset here.
            if (Engine.Instance.Platform.IsMetric)
            {
                // The "0.00" format always shows two decimals and rounds. For example, 2.5 becomes
                // "2.50" and 3.456 becomes "3.46", followed by a space and the KILOMETERS text.
                // Interpolation uses the current culture, so the decimal separator can be a comma.
                return $@"{distance:0.00} {KILOMETERS}";
            }
            
            // 0.621371192 is the number of miles in one kilometre, so the input is treated as
            // kilometres. For 10 the text is "6.21" plus the MILES label. Rounding and the
            // culture's decimal separator work as in the metric branch.
            return $@"{distance * 0.621371192:0.00} {MILES}";
        }

        /// <summary>
        /// A computed property rather than a stored value: each get checks the legal module again
        /// and rebuilds the HTML, so it follows changes to the module instance or its URL.
        /// </summary>
        public static string AppEula
        {
            get
            {
                // Without a legal module instance there is no URL to insert, so the check prevents
                // a null dereference when reading TermsOfUseUrl.
                if (global::SyveTor.Legal.LegalModule.Instance != null)
                {
                    // The terms-of-use URL fills {0} in the APP_EULA_HTML template. A null URL is
                    // written as an empty string by String.Format.
                    return String.Format(I18N.APP_EULA_HTML, global::SyveTor.Legal.LegalModule.Instance.TermsOfUseUrl);
                }

                // Callers get an empty string, not null, when the legal module is absent, so they
                // can test for emptiness before showing the text.
                return "";
            }
        }
    }
}
