#pragma warning disable 1591

using System;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Texts;

namespace SyveTor.Texts
{
	/// <summary>
	/// Static holder with no instance state apart from the locally built model field, so every
	/// member is reached as I18N.NAME. All lookups funnel through the Texts property below, which
	/// makes it the one place to change where strings come from.
	/// </summary>
	public static class I18N
	{
		#region publics

		/// <summary>
		/// Created at most once per process, on the first Texts read that finds no TextsModule
		/// instance, and reused by every later read in that situation. Once a module exists, Texts
		/// ignores this field, but it is never cleared, so it is used again if the module instance
		/// later becomes null.
		/// </summary>
		private static TextsModel _stubTextModel;
		/// <summary>
		/// Resolves the model that every key property indexes into. Given the shown code it never
		/// returns null while the module is missing; while a module exists it returns whatever that
		/// module's Model holds.
		/// </summary>
		public static TextsModel Texts
		{
			get
			{
				// Read on every access rather than stored, so replacing or removing the module
				// instance takes effect on the next string lookup without any reset call here.
				var module = TextsModule.Instance;
				if (module == null)
				{
					// Lazy creation: the null check makes sure the warning and the construction
					// happen once, not on every one of the many property reads that occur while
					// the module is absent.
					if (_stubTextModel == null)
					{
						// Logged only when the local model is first created, so later reads
						// without a module produce no further warnings. A log containing this line
						// means that at least one string was requested before a TextsModule
						// instance existed.
						LpLogger.LOG_W ("No texts module");
						_stubTextModel = new TextsModel ();
					}
					// Returned for every read while the module is missing, so strings looked up in
					// that window come from this locally built model and not from loaded text
					// data. Whatever its indexer returns for unknown keys is what the UI receives.
					return _stubTextModel;
				}
				// The normal path. The module owns the model and this class only reads it, so
				// language switching or reloading belongs to the module and needs no change here.
				return module.Model;
			}
		}
		/// <summary>
		/// Pattern for every property in this region: a getter with no setter that indexes Texts
		/// with a string literal. Only the literal is used for lookup, so it must match the key in
		/// the loaded text data exactly; renaming the property alone does not change the key.
		/// </summary>
		public static string PICK_UP_LOCATION { get { return Texts["PICK_UP_LOCATION"]; } }
		public static string SETTINGS { get { return Texts["SETTINGS"]; } }
		public static string CHECKOUT { get { return Texts["CHECKOUT"]; } }
		public static string YOUR_CART_IS_EMPTY { get { return Texts["YOUR_CART_IS_EMPTY"]; } }
		public static string YOUR_CART_IS_EMPTY_DETAILS { get { return Texts["YOUR_CART_IS_EMPTY_DETAILS"]; } }
		public static string RECOMMEND_FOR_ORDER { get { return Texts["RECOMMEND_FOR_ORDER"]; } }
		public static string DO_PAY_CASH { get { return Texts["DO_PAY_CASH"]; } }
		/// <summary>
		/// The REAPPEAR_POINTS_MESSAGE_* entries (ACCENT, CANCEL, TEXT, HEADER) are separate keys
		/// spread through this region. This class does nothing to combine them, so each one is
		/// fetched on its own.
		/// </summary>
		public static string REAPPEAR_POINTS_MESSAGE_ACCENT { get { return Texts["REAPPEAR_POINTS_MESSAGE_ACCENT"]; } }
		public static string MENU_SLIDESHOW_SECTION_ACTION_TEXT { get { return Texts["MENU_SLIDESHOW_SECTION_ACTION_TEXT"]; } }
		public static string SOCIAL_LOGIN_WITH_PHONE { get { return Texts["SOCIAL_LOGIN_WITH_PHONE"]; } }
		public static string ORDER_NUMBER_HEADER_TABLE { get { return Texts["ORDER_NUMBER_HEADER_TABLE"]; } }
		/// <summary>
		/// One of several points-related keys in this region (NO_ANY_POINTS_TO_PAY,
		/// NOT_ENOUTH_POINTS_TO_PAY, ORDERING_NOT_ENOUGH_POINTS, NOT_ENOUGH_POINTS_MULTICODE,
		/// NOT_ENOUGH_POINTS). They are distinct literals, so each resolves to its own entry. Only
		/// NOT_ENOUGH_POINTS is passed through string.Format by this class, in NotEnoughPoints.
		/// </summary>
		public static string NO_ANY_POINTS_TO_PAY { get { return Texts["NO_ANY_POINTS_TO_PAY"]; } }
		public static string PLACEHOLDER_SURNAME { get { return Texts["PLACEHOLDER_SURNAME"]; } }
		public static string SEARCH { get { return Texts["SEARCH"]; } }
		public static string CHECK_CAFE_INTERNET_ACCESS { get { return Texts["CHECK_CAFE_INTERNET_ACCESS"]; } }
		public static string CREDIT_CARD_INCORRECT_DATE { get { return Texts["CREDIT_CARD_INCORRECT_DATE"]; } }
		public static string ORDERS_HISTORY_ALREADY_HAVING_ITEMS { get { return Texts["ORDERS_HISTORY_ALREADY_HAVING_ITEMS"]; } }
		public static string FEEDBACK_THANK_YOU_MIN_RATING { get { return Texts["FEEDBACK_THANK_YOU_MIN_RATING"]; } }
		/// <summary>
		/// The key literal is spelled exactly as the property name, and the lookup needs that exact
		/// spelling. Renaming the literal to any other spelling would read a different entry.
		/// </summary>
		public static string NOT_ENOUTH_POINTS_TO_PAY { get { return Texts["NOT_ENOUTH_POINTS_TO_PAY"]; } }
		public static string EMPTY_CARDS_SCREEN_DESCRIPTION { get { return Texts["EMPTY_CARDS_SCREEN_DESCRIPTION"]; } }
		/// <summary>
		/// The weekday entries (MONDAY_TEXT through SUNDAY_TEXT) are independent keys. No method
		/// here maps a DayOfWeek value to them, so any such mapping has to pick the property
		/// explicitly.
		/// </summary>
		public static string TUESDAY_TEXT { get { return Texts["TUESDAY_TEXT"]; } }
		public static string LEGAL_CANNOT_CHANGE_AGE_RESTRICTIONS { get { return Texts["LEGAL_CANNOT_CHANGE_AGE_RESTRICTIONS"]; } }
		public static string FAILED_FIRST_LAUNCH { get { return Texts["FAILED_FIRST_LAUNCH"]; } }
		public static string ORDERS_HISTORY_SOME_ITEMS_UNAVAILABLE { get { return Texts["ORDERS_HISTORY_SOME_ITEMS_UNAVAILABLE"]; } }
		public static string CALL_COURIER_BUTTON { get { return Texts["CALL_COURIER_BUTTON"]; } }
		public static string DETAILES { get { return Texts["DETAILES"]; } }
		public static string CARDS_ONLY_HEADER { get { return Texts["CARDS_ONLY_HEADER"]; } }
		public static string EMAIL_VERIFICATION_EMAIL_NOT_FOUND_MESSAGE { get { return Texts["EMAIL_VERIFICATION_EMAIL_NOT_FOUND_MESSAGE"]; } }
		public static string PLACEHOLDER_NAME { get { return Texts["PLACEHOLDER_NAME"]; } }
		public static string DELETE_POSITION_FROM_CART { get { return Texts["DELETE_POSITION_FROM_CART"]; } }
		public static string CONTINUE { get { return Texts["CONTINUE"]; } }
		public static string SATURDAY_TEXT { get { return Texts["SATURDAY_TEXT"]; } }
		/// <summary>
		/// Template for WrongPrice, which supplies two arguments: the minimum as {0} and the
		/// maximum as {1}. A stored value that uses a placeholder index above 1 makes that method
		/// throw FormatException.
		/// </summary>
		public static string WRONG_PRICE { get { return Texts["WRONG_PRICE"]; } }
		public static string GEOFENCING_SETTING { get { return Texts["GEOFENCING_SETTING"]; } }
		public static string MAX_PRESENTS_NUMBER_IN_CART_REACHED { get { return Texts["MAX_PRESENTS_NUMBER_IN_CART_REACHED"]; } }
		public static string CTA_LAST_PICKUP_ADDRESS { get { return Texts["CTA_LAST_PICKUP_ADDRESS"]; } }
		public static string CHECK_WIFI_CONNECTION { get { return Texts["CHECK_WIFI_CONNECTION"]; } }
		public static string PROMOCODE_DONT_HAVE_BUTTON { get { return Texts["PROMOCODE_DONT_HAVE_BUTTON"]; } }
		public static string CANNOT_GET_DIGITAL_CODE_TRY_AGAIN_LATER { get { return Texts["CANNOT_GET_DIGITAL_CODE_TRY_AGAIN_LATER"]; } }
		public static string PERSONAL_INFO_SCREEN_ENTER_ME_PLEASE { get { return Texts["PERSONAL_INFO_SCREEN_ENTER_ME_PLEASE"]; } }
		public static string HISTORY_ORDER_PICKUP_TYPE { get { return Texts["HISTORY_ORDER_PICKUP_TYPE"]; } }
		public static string USE_THIS_ADDRESS { get { return Texts["USE_THIS_ADDRESS"]; } }
		public static string ADD_TO_CART { get { return Texts["ADD_TO_CART"]; } }
		public static string VIEW_MENU { get { return Texts["VIEW_MENU"]; } }
		public static string LOG_OUT { get { return Texts["LOG_OUT"]; } }
		public static string SOCIAL_LOGIN_WITH_VK { get { return Texts["SOCIAL_LOGIN_WITH_VK"]; } }
		public static string SIGN_IN_PROFILE_BUTTON { get { return Texts["SIGN_IN_PROFILE_BUTTON"]; } }
		/// <summary>
		/// Used by AuthorizationRequestVerificationCodeAgain in two ways. With positive seconds it
		/// is a one-argument format template. Otherwise every parenthesis and every {0} is stripped
		/// from it, so the placeholder should be {0} for the strip branch to remove it.
		/// </summary>
		public static string AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN { get { return Texts["AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN"]; } }
		public static string DO_SHOW_LIST_OUTLETS { get { return Texts["DO_SHOW_LIST_OUTLETS"]; } }
		public static string DELIVERY_TIME_HEADER { get { return Texts["DELIVERY_TIME_HEADER"]; } }
		public static string DO_MENU_HEADER_DELIVERY { get { return Texts["DO_MENU_HEADER_DELIVERY"]; } }
		public static string AVAILABILITY_INTERVALS_TEXT { get { return Texts["AVAILABILITY_INTERVALS_TEXT"]; } }
		public static string TABLE_SERVICE_EATIN_TITLE { get { return Texts["TABLE_SERVICE_EATIN_TITLE"]; } }
		public static string ERROR_QR_CODE_SCAN { get { return Texts["ERROR_QR_CODE_SCAN"]; } }
		public static string CANNOT_APPLY_GIFT_TO_ORDER_DISCOUNT_ALREADY_EXIST { get { return Texts["CANNOT_APPLY_GIFT_TO_ORDER_DISCOUNT_ALREADY_EXIST"]; } }
		public static string SUNDAY_TEXT { get { return Texts["SUNDAY_TEXT"]; } }
		public static string POLITE_UPDATE { get { return Texts["POLITE_UPDATE"]; } }
		public static string GO { get { return Texts["GO"]; } }
		public static string REGULAR { get { return Texts["REGULAR"]; } }
		public static string MIN_ORDER_AMOUNT_FOR_PRESENT { get { return Texts["MIN_ORDER_AMOUNT_FOR_PRESENT"]; } }
		public static string PRESENT_WILL_BE_ENABLED_AT { get { return Texts["PRESENT_WILL_BE_ENABLED_AT"]; } }
		public static string SHOW_COURIER_BUTTON { get { return Texts["SHOW_COURIER_BUTTON"]; } }
		public static string WHERE_IS_CVV_HINT { get { return Texts["WHERE_IS_CVV_HINT"]; } }
		public static string FEEDBACK_SEARCH_PLACEHOLDER { get { return Texts["FEEDBACK_SEARCH_PLACEHOLDER"]; } }
		public static string PLEASE_WAIT { get { return Texts["PLEASE_WAIT"]; } }
		/// <summary>
		/// DO_ONE_OPTION_ENDING, DO_TWO_THREE_FOUR_OPTIONS_ENDING and DO_MANY_OPTIONS_ENDING are
		/// three separate keys. This class contains no count-based choice among them, so whoever
		/// displays a count must pick the matching property.
		/// </summary>
		public static string DO_ONE_OPTION_ENDING { get { return Texts["DO_ONE_OPTION_ENDING"]; } }
		public static string FREE_MODIFIERS_PRICE_HEADER { get { return Texts["FREE_MODIFIERS_PRICE_HEADER"]; } }
		/// <summary>
		/// MINUTES1 and the HOUR1, HOUR2 and HOUR5 entries are plain lookups with the number baked
		/// into the key. No method in this class picks among them by a numeric value.
		/// </summary>
		public static string MINUTES1 { get { return Texts["MINUTES1"]; } }
		public static string VERIFY_PHONE_NUMBER_MESSAGE_FOR_CHECKOUT { get { return Texts["VERIFY_PHONE_NUMBER_MESSAGE_FOR_CHECKOUT"]; } }
		public static string CHANGE_TIME_FOR_ITEM_WITH_AVAILABILITY_INTERVAL { get { return Texts["CHANGE_TIME_FOR_ITEM_WITH_AVAILABILITY_INTERVAL"]; } }
		public static string ORDER_WAS_PAID_SUCCESSFULLY_HINT { get { return Texts["ORDER_WAS_PAID_SUCCESSFULLY_HINT"]; } }
		public static string PLACEHOLDER_ZIP { get { return Texts["PLACEHOLDER_ZIP"]; } }
		public static string EMPTY_CARDS_SCREEN_HEADER { get { return Texts["EMPTY_CARDS_SCREEN_HEADER"]; } }
		public static string FRIDAY_TEXT { get { return Texts["FRIDAY_TEXT"]; } }
		public static string SELECT_YOUR_CITY { get { return Texts["SELECT_YOUR_CITY"]; } }
		public static string DO_ORDER_HISTORY_STATUS_CANCELED { get { return Texts["DO_ORDER_HISTORY_STATUS_CANCELED"]; } }
		public static string PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO { get { return Texts["PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO"]; } }
		public static string HISTORY_ORDER_EATIN_TYPE { get { return Texts["HISTORY_ORDER_EATIN_TYPE"]; } }
		public static string CATERING_TIME_HEADER { get { return Texts["CATERING_TIME_HEADER"]; } }
		public static string ORDERING_MIN_OPTIONS { get { return Texts["ORDERING_MIN_OPTIONS"]; } }
		public static string ORDER_FOR_FREE { get { return Texts["ORDER_FOR_FREE"]; } }
		public static string SOCIAL_LOGIN_WITH_EMAIL { get { return Texts["SOCIAL_LOGIN_WITH_EMAIL"]; } }
		public static string DO_REDEEM_PRESEN_NOW_HEADER { get { return Texts["DO_REDEEM_PRESEN_NOW_HEADER"]; } }
		public static string MAIN_SCREEN_SHOW_FAILED_MESSAGE { get { return Texts["MAIN_SCREEN_SHOW_FAILED_MESSAGE"]; } }
		public static string DELETE_ACCOUNT { get { return Texts["DELETE_ACCOUNT"]; } }
		public static string ENTER_DELIVERY_ADDRESS { get { return Texts["ENTER_DELIVERY_ADDRESS"]; } }
		public static string MONDAY_TEXT { get { return Texts["MONDAY_TEXT"]; } }
		public static string CLOSE_QR_CODE_MESSAGE_CANCEL { get { return Texts["CLOSE_QR_CODE_MESSAGE_CANCEL"]; } }
		public static string EMAIL_SIGN_IN_FORM_TEXT_NOWEBDO { get { return Texts["EMAIL_SIGN_IN_FORM_TEXT_NOWEBDO"]; } }
		public static string DO_MENU_HEADER_CATERING { get { return Texts["DO_MENU_HEADER_CATERING"]; } }
		public static string IS_EXPIRED_SUBSCRIPTION_PRESENTS_MESSAGE { get { return Texts["IS_EXPIRED_SUBSCRIPTION_PRESENTS_MESSAGE"]; } }
		public static string NO_PAYMENT_METHODS_FOUND { get { return Texts["NO_PAYMENT_METHODS_FOUND"]; } }
		public static string CREDIT_CARD_NUMBER_TOO_SHORT { get { return Texts["CREDIT_CARD_NUMBER_TOO_SHORT"]; } }
		public static string SELECT_YOUR_LANGUAGE { get { return Texts["SELECT_YOUR_LANGUAGE"]; } }
		public static string APP_SURVEY_PROFILE_HEADER { get { return Texts["APP_SURVEY_PROFILE_HEADER"]; } }
		public static string DELETE_PHOTO_ACTION { get { return Texts["DELETE_PHOTO_ACTION"]; } }
		public static string ORDER_WILL_RECEIVE_QUEUE_NUMBER { get { return Texts["ORDER_WILL_RECEIVE_QUEUE_NUMBER"]; } }
		public static string APPROVED_SUBHEADER { get { return Texts["APPROVED_SUBHEADER"]; } }
		public static string ENTER_CVC_FOR_CARD_TITLE { get { return Texts["ENTER_CVC_FOR_CARD_TITLE"]; } }
		public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE_DESC { get { return Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE_DESC"]; } }
		public static string SBP_PAYMENT_ERROR_SERVER_ERROR { get { return Texts["SBP_PAYMENT_ERROR_SERVER_ERROR"]; } }
		public static string NO_DISCOUNT_FOR_COMBO_MESSAGE { get { return Texts["NO_DISCOUNT_FOR_COMBO_MESSAGE"]; } }
		public static string UPDATE { get { return Texts["UPDATE"]; } }
		public static string SAVE { get { return Texts["SAVE"]; } }
		public static string NOTIFICATIONS { get { return Texts["NOTIFICATIONS"]; } }
		public static string ORDER_UNAVAILABLE { get { return Texts["ORDER_UNAVAILABLE"]; } }
		public static string ORDER_AGAIN { get { return Texts["ORDER_AGAIN"]; } }
		public static string ADD_MORE_ITEMS { get { return Texts["ADD_MORE_ITEMS"]; } }
		public static string PAYMENT_ERROR_SERVER_ERROR { get { return Texts["PAYMENT_ERROR_SERVER_ERROR"]; } }
		public static string NAVIGATION_USER_ID { get { return Texts["NAVIGATION_USER_ID"]; } }
		public static string SELECT { get { return Texts["SELECT"]; } }
		public static string MAKE_AN_ORDER { get { return Texts["MAKE_AN_ORDER"]; } }
		public static string FAILED_VERIFICATION_PAYMENT_CARD { get { return Texts["FAILED_VERIFICATION_PAYMENT_CARD"]; } }
		public static string NO_GO_BACK { get { return Texts["NO_GO_BACK"]; } }
		public static string CANT_GET_ADDRESS_BY_GEOCODE_IO_EXCEPTION { get { return Texts["CANT_GET_ADDRESS_BY_GEOCODE_IO_EXCEPTION"]; } }
		public static string CITY { get { return Texts["CITY"]; } }
		public static string CVC_IS_TOO_SHORT_MESSAGE { get { return Texts["CVC_IS_TOO_SHORT_MESSAGE"]; } }
		public static string LOCATIONS { get { return Texts["LOCATIONS"]; } }
		public static string ITEM_REMOVE_BECAUSE_OF_CHOOSEN_TIME { get { return Texts["ITEM_REMOVE_BECAUSE_OF_CHOOSEN_TIME"]; } }
		public static string NAVIGATE_TO_LOCATION_BUTTON { get { return Texts["NAVIGATE_TO_LOCATION_BUTTON"]; } }
		public static string ORDER_NUMBER_HEADER_TSR { get { return Texts["ORDER_NUMBER_HEADER_TSR"]; } }
		public static string POST_TRACK_FIELD_EMPTY_MESSAGE { get { return Texts["POST_TRACK_FIELD_EMPTY_MESSAGE"]; } }
		public static string FAILED_FIRST_LAUNCH_SERVICE_UNVAILABLE { get { return Texts["FAILED_FIRST_LAUNCH_SERVICE_UNVAILABLE"]; } }
		public static string PLEASE_ENTER_FEEDBACK_COMMENT { get { return Texts["PLEASE_ENTER_FEEDBACK_COMMENT"]; } }
		public static string NO_INTERNET { get { return Texts["NO_INTERNET"]; } }
		public static string PAYMENT_ERROR_NO_INTERNET_HEADER { get { return Texts["PAYMENT_ERROR_NO_INTERNET_HEADER"]; } }
		public static string READ { get { return Texts["READ"]; } }
		public static string DO_CANNOT_SELECT_DATE_TIME { get { return Texts["DO_CANNOT_SELECT_DATE_TIME"]; } }
		public static string DRIVE_THRU_WARNING { get { return Texts["DRIVE_THRU_WARNING"]; } }
		public static string ADDRESS { get { return Texts["ADDRESS"]; } }
		public static string CHECKOUT_HEADER { get { return Texts["CHECKOUT_HEADER"]; } }
		public static string NO { get { return Texts["NO"]; } }
		public static string REQUIRED_USER_INFO_TO_ADD_BANK_CARD { get { return Texts["REQUIRED_USER_INFO_TO_ADD_BANK_CARD"]; } }
		public static string FIELD_LENGTH_LIMIT_WARN { get { return Texts["FIELD_LENGTH_LIMIT_WARN"]; } }
		public static string PHONE { get { return Texts["PHONE"]; } }
		public static string TRY_USE_MOBILE_CONNECTION { get { return Texts["TRY_USE_MOBILE_CONNECTION"]; } }
		public static string WE_HAVE_UPDATED_OUR_PRIVACY_POLICY { get { return Texts["WE_HAVE_UPDATED_OUR_PRIVACY_POLICY"]; } }
		public static string OK { get { return Texts["OK"]; } }
		public static string FEEDBACK_PLACEHOLDER { get { return Texts["FEEDBACK_PLACEHOLDER"]; } }
		public static string PAYMENT_ADD_ANOTHER_SBP { get { return Texts["PAYMENT_ADD_ANOTHER_SBP"]; } }
		public static string ORDERING_NOT_ENOUGH_POINTS { get { return Texts["ORDERING_NOT_ENOUGH_POINTS"]; } }
		public static string CREDIT_CARD_CVV { get { return Texts["CREDIT_CARD_CVV"]; } }
		public static string SHOW_LESS_BUTTON { get { return Texts["SHOW_LESS_BUTTON"]; } }
		public static string FREE_MODIFIERS_QUANTITY_HEADER { get { return Texts["FREE_MODIFIERS_QUANTITY_HEADER"]; } }
		public static string WE_HAVE_UPDATED_OUR_PRIVACY_POLICY_DESC { get { return Texts["WE_HAVE_UPDATED_OUR_PRIVACY_POLICY_DESC"]; } }
		public static string SOCIAL_VK { get { return Texts["SOCIAL_VK"]; } }
		public static string LAUNCH_ERROR_TEXT { get { return Texts["LAUNCH_ERROR_TEXT"]; } }
		public static string BONUSCARD_SELECT_PRICE { get { return Texts["BONUSCARD_SELECT_PRICE"]; } }
		public static string TIERED_LOYALTY_MESSAGE { get { return Texts["TIERED_LOYALTY_MESSAGE"]; } }
		public static string CHANGE_MENU_UNAVAILABLE_POSITIONS { get { return Texts["CHANGE_MENU_UNAVAILABLE_POSITIONS"]; } }
		public static string TABLE_SERVICE_CANT_SCAN_QR { get { return Texts["TABLE_SERVICE_CANT_SCAN_QR"]; } }
		/// <summary>
		/// Returned unformatted. No method in this class fills in any placeholder this entry may
		/// contain.
		/// </summary>
		public static string TO_BE_CLOSED_AT { get { return Texts["TO_BE_CLOSED_AT"]; } }
		public static string OUT_LOCATION_WITH_PICKUP { get { return Texts["OUT_LOCATION_WITH_PICKUP"]; } }
		public static string ORDERS_HISTORY_YES_REMOVE_THEM { get { return Texts["ORDERS_HISTORY_YES_REMOVE_THEM"]; } }
		public static string ENTER_VALID_AREA_PHONE_CODE { get { return Texts["ENTER_VALID_AREA_PHONE_CODE"]; } }
		public static string PRESENT_HINT_DO_PRECEPT_DESCRIPTION { get { return Texts["PRESENT_HINT_DO_PRECEPT_DESCRIPTION"]; } }
		public static string CALL { get { return Texts["CALL"]; } }
		public static string SOCIAL_TWITTER { get { return Texts["SOCIAL_TWITTER"]; } }
		public static string REDEEM { get { return Texts["REDEEM"]; } }
		public static string SOCIAL_FACEBOOK { get { return Texts["SOCIAL_FACEBOOK"]; } }
		public static string ORDERS_HISTORY_YES_KEEP_THEM { get { return Texts["ORDERS_HISTORY_YES_KEEP_THEM"]; } }
		public static string DO_SUCCESS_FASTORDER_DESCRIPTION { get { return Texts["DO_SUCCESS_FASTORDER_DESCRIPTION"]; } }
		public static string PAYMENT_BANK_CARD_COURIER { get { return Texts["PAYMENT_BANK_CARD_COURIER"]; } }
		public static string NOT_ENOUGH_POINTS_MULTICODE { get { return Texts["NOT_ENOUGH_POINTS_MULTICODE"]; } }
		public static string CAMPAIGN_UNAVAILABLE_GIFT_MESSAGE { get { return Texts["CAMPAIGN_UNAVAILABLE_GIFT_MESSAGE"]; } }
		public static string OFFER_NO_DO_ITEM_ON_THIS_ADDRESS { get { return Texts["OFFER_NO_DO_ITEM_ON_THIS_ADDRESS"]; } }
		public static string WE_WILL_PROCESS_YOUR_ORDER_LATER { get { return Texts["WE_WILL_PROCESS_YOUR_ORDER_LATER"]; } }
		public static string ORDERS_HISTORY_REMOVE_CURRENT_ORDER { get { return Texts["ORDERS_HISTORY_REMOVE_CURRENT_ORDER"]; } }
		public static string YOUR_ORDER_FROM_HEADER { get { return Texts["YOUR_ORDER_FROM_HEADER"]; } }
		public static string LEAVE_FEEDBACK_NOT_THIS_TIME { get { return Texts["LEAVE_FEEDBACK_NOT_THIS_TIME"]; } }
		/// <summary>
		/// Unit label appended by FormattedDistance in the non-metric branch, after the distance
		/// has been scaled by 0.621371192. Because it is concatenated into the format string, any
		/// brace characters in its value would be parsed as format items.
		/// </summary>
		public static string MILES { get { return Texts["MILES"]; } }
		public static string ORDERING_NOT_AVAILABLE_THIS_AREA { get { return Texts["ORDERING_NOT_AVAILABLE_THIS_AREA"]; } }
		public static string TERMS_OF_USE { get { return Texts["TERMS_OF_USE"]; } }
		public static string WEDNESDAY_TEXT { get { return Texts["WEDNESDAY_TEXT"]; } }
		public static string SEND_ERROR_LOGS_MESSAGE { get { return Texts["SEND_ERROR_LOGS_MESSAGE"]; } }
		public static string CANT_OPEN_QR_SCANNER { get { return Texts["CANT_OPEN_QR_SCANNER"]; } }
		public static string CHECKOUT_PICKUP_TIME { get { return Texts["CHECKOUT_PICKUP_TIME"]; } }
		public static string DO_SELECT_THE_REWARD { get { return Texts["DO_SELECT_THE_REWARD"]; } }
		public static string ERROR_INCORRECT_ANSWER { get { return Texts["ERROR_INCORRECT_ANSWER"]; } }
		public static string DO_SUBTOTAL { get { return Texts["DO_SUBTOTAL"]; } }
		public static string ALL_REQUIRED_ITEMS_FOR_DISCOUNT { get { return Texts["ALL_REQUIRED_ITEMS_FOR_DISCOUNT"]; } }
		public static string PLEASE_RESTART_APP { get { return Texts["PLEASE_RESTART_APP"]; } }
		public static string DELIVERY_UNVAILABLE_MINIMAL_ORDER_WITHOUT_PRESENTS { get { return Texts["DELIVERY_UNVAILABLE_MINIMAL_ORDER_WITHOUT_PRESENTS"]; } }
		public static string DO_PRECHEK_FAIL { get { return Texts["DO_PRECHEK_FAIL"]; } }
		public static string DO_STATUS_SAY_YOUR_ORDER_NUMBER_TO_CASHIER { get { return Texts["DO_STATUS_SAY_YOUR_ORDER_NUMBER_TO_CASHIER"]; } }
		public static string DO_TWO_THREE_FOUR_OPTIONS_ENDING { get { return Texts["DO_TWO_THREE_FOUR_OPTIONS_ENDING"]; } }
		public static string EMAIL_SIGN_IN_FORM_TEXT_WEBDO { get { return Texts["EMAIL_SIGN_IN_FORM_TEXT_WEBDO"]; } }
		public static string CHECKOUT_TABLE_TIME { get { return Texts["CHECKOUT_TABLE_TIME"]; } }
		public static string MENU_COMBO_CHANGE_BUTTON { get { return Texts["MENU_COMBO_CHANGE_BUTTON"]; } }
		public static string GO_SETTINGS_FOR_LOCATION { get { return Texts["GO_SETTINGS_FOR_LOCATION"]; } }
		public static string CTA_WARNING_MESSAGE_TEXT_DELIVERY { get { return Texts["CTA_WARNING_MESSAGE_TEXT_DELIVERY"]; } }
		public static string PAYMENT_CACHE_COURIER { get { return Texts["PAYMENT_CACHE_COURIER"]; } }
		public static string LP_SERVER_FAILED_WHILE_ORDERING_NO_LOGS_BUTTON { get { return Texts["LP_SERVER_FAILED_WHILE_ORDERING_NO_LOGS_BUTTON"]; } }
		/// <summary>
		/// HOUR5, HOUR2 and HOUR1 sit next to each other but are unrelated lookups. Their relative
		/// order in this class has no effect.
		/// </summary>
		public static string HOUR5 { get { return Texts["HOUR5"]; } }
		/// <summary>
		/// Despite the name, this entry is returned raw. Nothing in this class applies arguments to
		/// it, so any placeholders stay in the returned text.
		/// </summary>
		public static string CHECKOUT_PAY_BUTTON_FORMAT { get { return Texts["CHECKOUT_PAY_BUTTON_FORMAT"]; } }
		public static string HOUR2 { get { return Texts["HOUR2"]; } }
		public static string HOUR1 { get { return Texts["HOUR1"]; } }
		public static string NEXT { get { return Texts["NEXT"]; } }
		public static string ORDERING_TIME_ASAP { get { return Texts["ORDERING_TIME_ASAP"]; } }
		public static string I_ACCEPT_EULA_AND_PRIVACY_POLICY_CHECKBOX { get { return Texts["I_ACCEPT_EULA_AND_PRIVACY_POLICY_CHECKBOX"]; } }
		public static string PLACEHOLDER_EMAIL { get { return Texts["PLACEHOLDER_EMAIL"]; } }
		/// <summary>
		/// Unit label for the metric branch of FormattedDistance, where the distance is printed
		/// unscaled. Like MILES, it becomes part of a composite format string, not an argument.
		/// </summary>
		public static string KILOMETERS { get { return Texts["KILOMETERS"]; } }
		public static string DO_CANNOT_CREATE_ORDER_INTEGRATION_ERROR { get { return Texts["DO_CANNOT_CREATE_ORDER_INTEGRATION_ERROR"]; } }
		public static string INET_REQUIRED_TO_CONTINUE { get { return Texts["INET_REQUIRED_TO_CONTINUE"]; } }
		public static string UNAVAILABLE_TIME_FOR_ITEM { get { return Texts["UNAVAILABLE_TIME_FOR_ITEM"]; } }
		public static string ORDER_TIME { get { return Texts["ORDER_TIME"]; } }
		public static string GOT_IT_THANKS { get { return Texts["GOT_IT_THANKS"]; } }
		public static string GO_TO_SETTINGS_FOR_STORAGE { get { return Texts["GO_TO_SETTINGS_FOR_STORAGE"]; } }
		public static string TIERED_LOYALTY_ITEM_LEVEL_MESSAGE { get { return Texts["TIERED_LOYALTY_ITEM_LEVEL_MESSAGE"]; } }
		/// <summary>
		/// Template for EnterVerifiactionCodeHeader, which supplies the login as the only argument
		/// {0}. A placeholder of {1} or higher in the stored value would throw FormatException
		/// there.
		/// </summary>
		public static string ENTER_VERIFICATION_CODE_HEADER { get { return Texts["ENTER_VERIFICATION_CODE_HEADER"]; } }
		public static string DO_PRESENTS { get { return Texts["DO_PRESENTS"]; } }
		public static string ORDERING_TIME_ASAP_WITHOUT_PARAMS { get { return Texts["ORDERING_TIME_ASAP_WITHOUT_PARAMS"]; } }
		public static string TABLE_SERVICE_HOLD_CAMERA_UP_SCAN { get { return Texts["TABLE_SERVICE_HOLD_CAMERA_UP_SCAN"]; } }
		public static string BAD_REQUEST_ERROR_TEXT { get { return Texts["BAD_REQUEST_ERROR_TEXT"]; } }
		public static string EMAIL_VERIFICATION_WAITING_TEXT { get { return Texts["EMAIL_VERIFICATION_WAITING_TEXT"]; } }
		public static string VIEW_PROFILE { get { return Texts["VIEW_PROFILE"]; } }
		public static string YOUR_APPROVED_ORDER_HINT { get { return Texts["YOUR_APPROVED_ORDER_HINT"]; } }
		public static string PLACEHOLDER_DEFAULT { get { return Texts["PLACEHOLDER_DEFAULT"]; } }
		public static string CTA_MAKE_AN_ORDER { get { return Texts["CTA_MAKE_AN_ORDER"]; } }
		public static string CONTINUE_ORDER { get { return Texts["CONTINUE_ORDER"]; } }
		public static string ORDER_NUMBER_WILL_BE_ADDED_IN_A_MINUTE { get { return Texts["ORDER_NUMBER_WILL_BE_ADDED_IN_A_MINUTE"]; } }
		public static string ORDER_NUMBER_HEADER { get { return Texts["ORDER_NUMBER_HEADER"]; } }
		public static string ORDER { get { return Texts["ORDER"]; } }
		public static string ORDER_NUMBER_HEADER_EAT_IN { get { return Texts["ORDER_NUMBER_HEADER_EAT_IN"]; } }
		public static string DO_STATUS_OK_NO_NUMBER { get { return Texts["DO_STATUS_OK_NO_NUMBER"]; } }
		/// <summary>
		/// SUPPORT_EMAIL, DELIVERY_SERVICE_PHONE and CATERING_SERVICE_PHONE come from the text
		/// model like any other label. Changing such contact values therefore means changing the
		/// text data, not this code.
		/// </summary>
		public static string SUPPORT_EMAIL { get { return Texts["SUPPORT_EMAIL"]; } }
		/// <summary>
		/// Template GetPresent uses when points is positive, filled with pointsString as {0}.
		/// GET_PRESENT_WITHOUT_POINTS is returned as-is when points is zero or negative.
		/// </summary>
		public static string GET_PRESENT { get { return Texts["GET_PRESENT"]; } }
		public static string ADD_DEBIT_OR_CREDIT_CARD { get { return Texts["ADD_DEBIT_OR_CREDIT_CARD"]; } }
		public static string SEARCHING_LOCATION { get { return Texts["SEARCHING_LOCATION"]; } }
		public static string DO_FAST_ORDER_FAIL { get { return Texts["DO_FAST_ORDER_FAIL"]; } }
		public static string LINKED_ACCOUNTS { get { return Texts["LINKED_ACCOUNTS"]; } }
		public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY { get { return Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY"]; } }
		public static string ARE_YOU_SURE_YOU_WANT_TO_LOGOUT { get { return Texts["ARE_YOU_SURE_YOU_WANT_TO_LOGOUT"]; } }
		public static string PICKUP_TIME_HEADER { get { return Texts["PICKUP_TIME_HEADER"]; } }
		public static string CLOSE_QR_CODE_MESSAGE_HINT { get { return Texts["CLOSE_QR_CODE_MESSAGE_HINT"]; } }
		public static string EMPTY_PROMOCODE_INPUT_ERROR { get { return Texts["EMPTY_PROMOCODE_INPUT_ERROR"]; } }
		public static string INCORRECT_CVC_CODE_MESSAGE { get { return Texts["INCORRECT_CVC_CODE_MESSAGE"]; } }
		public static string OUT_LOCATION_WITHOUT_PICKUP { get { return Texts["OUT_LOCATION_WITHOUT_PICKUP"]; } }
		public static string DO_ORDER_STATUS_UNCONFIRMED { get { return Texts["DO_ORDER_STATUS_UNCONFIRMED"]; } }
		public static string PLACEHOLDER_TIME { get { return Texts["PLACEHOLDER_TIME"]; } }
		public static string LINK_EMAIL { get { return Texts["LINK_EMAIL"]; } }
		public static string ORDERING_MAX_OPTIONS { get { return Texts["ORDERING_MAX_OPTIONS"]; } }
		public static string PAYMENT_ANDROID_PAY { get { return Texts["PAYMENT_ANDROID_PAY"]; } }
		public static string ITEM_IS_UNAVAILABLE { get { return Texts["ITEM_IS_UNAVAILABLE"]; } }
		public static string PRESENT_VALIDATION_PRECEPT_DESCRIPTION { get { return Texts["PRESENT_VALIDATION_PRECEPT_DESCRIPTION"]; } }
		public static string DONE { get { return Texts["DONE"]; } }
		public static string REQUIRED_ITEM_FOR_DISCOUNT { get { return Texts["REQUIRED_ITEM_FOR_DISCOUNT"]; } }
		public static string DIFFERENT_TIMEZONES_MESSAGE { get { return Texts["DIFFERENT_TIMEZONES_MESSAGE"]; } }
		public static string BIO_QUESTIONS_LIMITS_MESSAGE { get { return Texts["BIO_QUESTIONS_LIMITS_MESSAGE"]; } }
		public static string DO_STATUS_SAY_YOUR_NAME_TO_CASHIER { get { return Texts["DO_STATUS_SAY_YOUR_NAME_TO_CASHIER"]; } }
		public static string DISCOUNT { get { return Texts["DISCOUNT"]; } }
		public static string MORE_INFO_LINK { get { return Texts["MORE_INFO_LINK"]; } }
		public static string CANNOT_APPLY_DISCOUNT_TO_ORDER_GIFTS_ALREADY_EXIST { get { return Texts["CANNOT_APPLY_DISCOUNT_TO_ORDER_GIFTS_ALREADY_EXIST"]; } }
		/// <summary>
		/// The USE_PRESENT_LEFT_TIME_* entries (DAYSTEXT, DAYTEXT, HOURSTEXT, MINUTESTEXT,
		/// MAINTEXT) are separate keys. Nothing here computes a remaining time or chooses among
		/// them.
		/// </summary>
		public static string USE_PRESENT_LEFT_TIME_DAYSTEXT { get { return Texts["USE_PRESENT_LEFT_TIME_DAYSTEXT"]; } }
		public static string DO_ORDERS_HISTORY_SORRY_WE_CANT { get { return Texts["DO_ORDERS_HISTORY_SORRY_WE_CANT"]; } }
		public static string CANNOT_USE_MORE_THAT_PRESENTS_MULTICODE { get { return Texts["CANNOT_USE_MORE_THAT_PRESENTS_MULTICODE"]; } }
		public static string SAVE_AND_SELECT_CARD { get { return Texts["SAVE_AND_SELECT_CARD"]; } }
		public static string LOADING { get { return Texts["LOADING"]; } }
		public static string FIRST_LAUNCH_NO_INTERNET { get { return Texts["FIRST_LAUNCH_NO_INTERNET"]; } }
		public static string SURVEY_ERROR_INCORRECT_EMAIL { get { return Texts["SURVEY_ERROR_INCORRECT_EMAIL"]; } }
		public static string TABLE_TIME_HEADER { get { return Texts["TABLE_TIME_HEADER"]; } }
		public static string MAX_MODIFIER_TEXT { get { return Texts["MAX_MODIFIER_TEXT"]; } }
		public static string DO_TOTAL { get { return Texts["DO_TOTAL"]; } }
		public static string DO_MANY_OPTIONS_ENDING { get { return Texts["DO_MANY_OPTIONS_ENDING"]; } }
		public static string ORDER_TO_A_NEW_ADDRESS_LABEL { get { return Texts["ORDER_TO_A_NEW_ADDRESS_LABEL"]; } }
		public static string REAPPEAR_POINTS_MESSAGE_CANCEL { get { return Texts["REAPPEAR_POINTS_MESSAGE_CANCEL"]; } }
		public static string FIRST_LAUNCH_NO_INTERNET_PROXY { get { return Texts["FIRST_LAUNCH_NO_INTERNET_PROXY"]; } }
		public static string CANCELED { get { return Texts["CANCELED"]; } }
		public static string INTERNAL_SERVER_ERROR_TEXT { get { return Texts["INTERNAL_SERVER_ERROR_TEXT"]; } }
		public static string DO_ORDER_STATUS_AWAITING_TABLE { get { return Texts["DO_ORDER_STATUS_AWAITING_TABLE"]; } }
		public static string PRIVACY_POLICY { get { return Texts["PRIVACY_POLICY"]; } }
		public static string TODAY { get { return Texts["TODAY"]; } }
		public static string ORDERING_TIME_LATER { get { return Texts["ORDERING_TIME_LATER"]; } }
		public static string VIA_PAYMENT_BANK_CARD_APP { get { return Texts["VIA_PAYMENT_BANK_CARD_APP"]; } }
		public static string DELIVERY_SERVICE_PHONE { get { return Texts["DELIVERY_SERVICE_PHONE"]; } }
		public static string ORDER_NUMBER_HEADER_DELIVERY { get { return Texts["ORDER_NUMBER_HEADER_DELIVERY"]; } }
		public static string REAPPEAR_POINTS_MESSAGE_TEXT { get { return Texts["REAPPEAR_POINTS_MESSAGE_TEXT"]; } }
		public static string USE_PRESENT_LEFT_TIME_MAINTEXT { get { return Texts["USE_PRESENT_LEFT_TIME_MAINTEXT"]; } }
		public static string CARD_PAYMENT { get { return Texts["CARD_PAYMENT"]; } }
		public static string COPIED { get { return Texts["COPIED"]; } }
		public static string FEEDBACK_THANK_YOU_MAX_RATING { get { return Texts["FEEDBACK_THANK_YOU_MAX_RATING"]; } }
		public static string POINTS { get { return Texts["POINTS"]; } }
		public static string DO_ORDERS_SORRY_CACHE_TEXT { get { return Texts["DO_ORDERS_SORRY_CACHE_TEXT"]; } }
		public static string FAILED_FIRST_LAUNCH_TRY_AGAIN1 { get { return Texts["FAILED_FIRST_LAUNCH_TRY_AGAIN1"]; } }
		public static string CHANGE_PHOTO_ACTION { get { return Texts["CHANGE_PHOTO_ACTION"]; } }
		public static string YES_APPROVE_ORDER { get { return Texts["YES_APPROVE_ORDER"]; } }
		public static string AUTHORIZATION_CONTINUE_WITH_EULA_AND_PRIVACY_POLIC { get { return Texts["AUTHORIZATION_CONTINUE_WITH_EULA_AND_PRIVACY_POLIC"]; } }
		public static string OUTLETID_REQUIRED_FEEDBACK_RATING { get { return Texts["OUTLETID_REQUIRED_FEEDBACK_RATING"]; } }
		/// <summary>
		/// Template for NotEnoughPoints, which supplies the already formatted points string as {0}.
		/// Other points-related keys in this region are not routed through that method.
		/// </summary>
		public static string NOT_ENOUGH_POINTS { get { return Texts["NOT_ENOUGH_POINTS"]; } }
		public static string CHANGE_MENU_EMPTY_CART { get { return Texts["CHANGE_MENU_EMPTY_CART"]; } }
		public static string MODIFIERS_WERE_NOT_ADDED { get { return Texts["MODIFIERS_WERE_NOT_ADDED"]; } }
		public static string TAP_TO_SELECT { get { return Texts["TAP_TO_SELECT"]; } }
		public static string DO_SEARCH_MENU_NOTHING { get { return Texts["DO_SEARCH_MENU_NOTHING"]; } }
		public static string USE_PRESENT_LEFT_TIME_HOURSTEXT { get { return Texts["USE_PRESENT_LEFT_TIME_HOURSTEXT"]; } }
		public static string FULL_DO_REQUIRED { get { return Texts["FULL_DO_REQUIRED"]; } }
		public static string LEAVE_COMMENT_WHY_LOW_RATE { get { return Texts["LEAVE_COMMENT_WHY_LOW_RATE"]; } }
		public static string DO_PRECHECK_TIMEOUT { get { return Texts["DO_PRECHECK_TIMEOUT"]; } }
		public static string DO_CATEGORY_NOT_FOUND_ON_LOCATION { get { return Texts["DO_CATEGORY_NOT_FOUND_ON_LOCATION"]; } }
		public static string DO_PROCESS_CHOOSE_MESSAGE_TITLE_V2 { get { return Texts["DO_PROCESS_CHOOSE_MESSAGE_TITLE_V2"]; } }
		public static string MY_RECENT_ORDERS { get { return Texts["MY_RECENT_ORDERS"]; } }
		public static string DO_CHOOSE_RESTAURANT { get { return Texts["DO_CHOOSE_RESTAURANT"]; } }
		public static string YOUR_NOT_APPROVED_ORDER_HINT { get { return Texts["YOUR_NOT_APPROVED_ORDER_HINT"]; } }
		public static string PRESENT_VALIDATION_SCREEN_DIGITAL_VALIDATION_CODE { get { return Texts["PRESENT_VALIDATION_SCREEN_DIGITAL_VALIDATION_CODE"]; } }
		/// <summary>
		/// Returned exactly as stored. This class inserts no version value, so any placeholder the
		/// entry contains is left for the code that displays it.
		/// </summary>
		public static string VERSION_NUMBER_TEXT { get { return Texts["VERSION_NUMBER_TEXT"]; } }
		public static string CANCEL { get { return Texts["CANCEL"]; } }
		public static string WE_CANNOT_PROCESS_YOUR_ORDER { get { return Texts["WE_CANNOT_PROCESS_YOUR_ORDER"]; } }
		public static string DO_ADDRESS_DETAILS { get { return Texts["DO_ADDRESS_DETAILS"]; } }
		public static string ORDER_CANCELED_HINT { get { return Texts["ORDER_CANCELED_HINT"]; } }
		public static string DELIVERY_UNVAILABLE_MINIMAL_ORDER { get { return Texts["DELIVERY_UNVAILABLE_MINIMAL_ORDER"]; } }
		public static string DO_REDEEM_PRESENT_TITLE { get { return Texts["DO_REDEEM_PRESENT_TITLE"]; } }
		public static string PAY { get { return Texts["PAY"]; } }
		public static string FEEDBACK_SEARCH_OUTLET_MAP_HEADER { get { return Texts["FEEDBACK_SEARCH_OUTLET_MAP_HEADER"]; } }
		public static string YOU_CAN_LEAVE_COMMENT_HERE { get { return Texts["YOU_CAN_LEAVE_COMMENT_HERE"]; } }
		public static string GIFT_CERTIFICATE_ENTER_YOUR_EMAIL { get { return Texts["GIFT_CERTIFICATE_ENTER_YOUR_EMAIL"]; } }
		public static string ITEM_AVAILABILITY_TIME { get { return Texts["ITEM_AVAILABILITY_TIME"]; } }
		public static string CHECKOUT_DELIVERY_TIME { get { return Texts["CHECKOUT_DELIVERY_TIME"]; } }
		public static string SEARCH_FOR_AN_OUTLET { get { return Texts["SEARCH_FOR_AN_OUTLET"]; } }
		public static string DO_SERVICE_FEE { get { return Texts["DO_SERVICE_FEE"]; } }
		public static string MORE_INFO { get { return Texts["MORE_INFO"]; } }
		public static string DONT_CLOSE_SCREEN_WHILE_PAYMENT { get { return Texts["DONT_CLOSE_SCREEN_WHILE_PAYMENT"]; } }
		public static string DIGITAL_ORDERING_CATEGORIES_CLICK_ERROR { get { return Texts["DIGITAL_ORDERING_CATEGORIES_CLICK_ERROR"]; } }
		public static string PLACEHOLDER_BIRTHDAY { get { return Texts["PLACEHOLDER_BIRTHDAY"]; } }
		public static string RATE { get { return Texts["RATE"]; } }
		public static string HISTORY_ORDER_DELIVERY_TYPE { get { return Texts["HISTORY_ORDER_DELIVERY_TYPE"]; } }
		public static string POST_TRACK_FIELD_HEADER { get { return Texts["POST_TRACK_FIELD_HEADER"]; } }
		public static string CLOSE_QR_CODE_MESSAGE_HEADER { get { return Texts["CLOSE_QR_CODE_MESSAGE_HEADER"]; } }
		public static string DO_REDEEM_PRESEN_IN_ORDER_DESCRIPTION { get { return Texts["DO_REDEEM_PRESEN_IN_ORDER_DESCRIPTION"]; } }
		public static string DO_ORDER_STATUS_BEING_DELIVERED { get { return Texts["DO_ORDER_STATUS_BEING_DELIVERED"]; } }
		public static string YOUR_ORDER { get { return Texts["YOUR_ORDER"]; } }
		public static string CATERING_SERVICE_PHONE { get { return Texts["CATERING_SERVICE_PHONE"]; } }
		public static string ORDERS_HISTORY_NO_REMOVE_THEM { get { return Texts["ORDERS_HISTORY_NO_REMOVE_THEM"]; } }
		public static string BACK { get { return Texts["BACK"]; } }
		public static string DO_DELIVERY_FEE { get { return Texts["DO_DELIVERY_FEE"]; } }
		/// <summary>
		/// The stored key starts with a digit, which a C# identifier cannot, so the property adds a
		/// TEXT_ prefix while the literal keeps the bare key. The same applies to TEXT_2DAYS and
		/// TEXT_1DAY; when renaming any of them, keep the literal unchanged.
		/// </summary>
		public static string TEXT_5DAYS { get { return Texts["5DAYS"]; } }
		public static string SOON { get { return Texts["SOON"]; } }
		public static string LANGUAGE { get { return Texts["LANGUAGE"]; } }
		public static string DO_REDEEM_PRESEN_IN_ORDER_HEADER { get { return Texts["DO_REDEEM_PRESEN_IN_ORDER_HEADER"]; } }
		public static string LP_SERVER_FAILED_FOR_FIRST_LAUNCH_WITH_LOGS_BUTTON { get { return Texts["LP_SERVER_FAILED_FOR_FIRST_LAUNCH_WITH_LOGS_BUTTON"]; } }
		public static string PRESENT_HINT_PRECEPT_DESCRIPTION { get { return Texts["PRESENT_HINT_PRECEPT_DESCRIPTION"]; } }
		public static string TRY_USE_WIFI_CONNECTION { get { return Texts["TRY_USE_WIFI_CONNECTION"]; } }
		public static string SOCIAL_INSTAGRAM { get { return Texts["SOCIAL_INSTAGRAM"]; } }
		public static string PAYMENT_PROCESS_FAILED_ANY_ERROR { get { return Texts["PAYMENT_PROCESS_FAILED_ANY_ERROR"]; } }
		public static string TABLE_SERVICE_CHOOSE_YOUR_LOCATION_MANUALLY { get { return Texts["TABLE_SERVICE_CHOOSE_YOUR_LOCATION_MANUALLY"]; } }
		public static string DO_TAX { get { return Texts["DO_TAX"]; } }
		public static string CONFIRM_CLOSE_VALIDATION_SCREEN { get { return Texts["CONFIRM_CLOSE_VALIDATION_SCREEN"]; } }
		public static string SURVEY_ERROR_INCORRECT_SURVEY { get { return Texts["SURVEY_ERROR_INCORRECT_SURVEY"]; } }
		public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE { get { return Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE"]; } }
		public static string SURVEY_ERROR_INCORRECT_BIO { get { return Texts["SURVEY_ERROR_INCORRECT_BIO"]; } }
		public static string ORDER_TO_A_PREVIOUS_ADDRESS_LABEL { get { return Texts["ORDER_TO_A_PREVIOUS_ADDRESS_LABEL"]; } }
		/// <summary>
		/// The property name and key differ here by design: the lookup uses "2DAYS", not
		/// "TEXT_2DAYS". Searching the text data for the property name will not find the entry.
		/// </summary>
		public static string TEXT_2DAYS { get { return Texts["2DAYS"]; } }
		public static string DO_REDEEM_PRESEN_NOW_DESCRIPTION { get { return Texts["DO_REDEEM_PRESEN_NOW_DESCRIPTION"]; } }
		public static string CONNECTION_PROBLEMS_ON_LP_SIDE { get { return Texts["CONNECTION_PROBLEMS_ON_LP_SIDE"]; } }
		public static string FEEDBACK_HEADER { get { return Texts["FEEDBACK_HEADER"]; } }
		public static string DO_ORDER_SUBHEADER { get { return Texts["DO_ORDER_SUBHEADER"]; } }
		public static string NAVIGATION_TECHSUPPORT { get { return Texts["NAVIGATION_TECHSUPPORT"]; } }
		public static string WRONG_PRICE_NO_DESCRIPTION { get { return Texts["WRONG_PRICE_NO_DESCRIPTION"]; } }
		public static string SURVEY_ERROR_INCORRECT_NUMBER_NO_PREFIX { get { return Texts["SURVEY_ERROR_INCORRECT_NUMBER_NO_PREFIX"]; } }
		public static string DO_TIME_CHANGED { get { return Texts["DO_TIME_CHANGED"]; } }
		public static string PAYMENT_WITH_SBP { get { return Texts["PAYMENT_WITH_SBP"]; } }
		public static string SUPPORT_SAY_YOU_ID_TO_OPERATOR { get { return Texts["SUPPORT_SAY_YOU_ID_TO_OPERATOR"]; } }
		public static string SEND_ERROR_LOGS { get { return Texts["SEND_ERROR_LOGS"]; } }
		public static string SELECT_PICTURE { get { return Texts["SELECT_PICTURE"]; } }
		public static string SELECT_PAYMENT_METHOD_ERROR { get { return Texts["SELECT_PAYMENT_METHOD_ERROR"]; } }
		public static string TIERED_LOYALTY_DESCRIPTION { get { return Texts["TIERED_LOYALTY_DESCRIPTION"]; } }
		/// <summary>
		/// Third digit-prefixed key, read as "1DAY". There are separate keys for 1, 2 and 5 days,
		/// and no method here chooses among them by a day count.
		/// </summary>
		public static string TEXT_1DAY { get { return Texts["1DAY"]; } }
		public static string SHOW_MORE_BUTTON { get { return Texts["SHOW_MORE_BUTTON"]; } }
		public static string NAVIGATION_USER_ID_POPUP_MESSAGE { get { return Texts["NAVIGATION_USER_ID_POPUP_MESSAGE"]; } }
		public static string MIN_ORDER_AMOUNT_FOR_SINGLE_PRESENT_MESSAGE { get { return Texts["MIN_ORDER_AMOUNT_FOR_SINGLE_PRESENT_MESSAGE"]; } }
		public static string REPLACE_OR_LEAVE_MULTIPLE_PRESENTS_IN_CART { get { return Texts["REPLACE_OR_LEAVE_MULTIPLE_PRESENTS_IN_CART"]; } }
		public static string BC_VALIDATION_HINT { get { return Texts["BC_VALIDATION_HINT"]; } }
		public static string RESTART { get { return Texts["RESTART"]; } }
		public static string SHARE_YOUR_PROMOCODE { get { return Texts["SHARE_YOUR_PROMOCODE"]; } }
		/// <summary>
		/// Returned unchanged by GetPresent for a points value of zero or below. It goes through no
		/// string.Format call, so braces in its value are shown literally.
		/// </summary>
		public static string GET_PRESENT_WITHOUT_POINTS { get { return Texts["GET_PRESENT_WITHOUT_POINTS"]; } }
		public static string NAVIGATION_SHARE_WITH_FRIEND { get { return Texts["NAVIGATION_SHARE_WITH_FRIEND"]; } }
		public static string DO_NO_PROCESSES_FOR_ORDER { get { return Texts["DO_NO_PROCESSES_FOR_ORDER"]; } }
		public static string TRY_AGAIN { get { return Texts["TRY_AGAIN"]; } }
		public static string FORCE_UPDATE { get { return Texts["FORCE_UPDATE"]; } }
		public static string HISTORY_ORDER_TABLE_TYPE { get { return Texts["HISTORY_ORDER_TABLE_TYPE"]; } }
		public static string SHARE_TO_FRIENDS_BUTTON { get { return Texts["SHARE_TO_FRIENDS_BUTTON"]; } }
		public static string SURVEY_ERROR_INCORRECT_DATE { get { return Texts["SURVEY_ERROR_INCORRECT_DATE"]; } }
		public static string CLEAR { get { return Texts["CLEAR"]; } }
		public static string SHOULD_ACCEPT_PRIVACY_POLICY { get { return Texts["SHOULD_ACCEPT_PRIVACY_POLICY"]; } }
		public static string PAYMENT { get { return Texts["PAYMENT"]; } }
		public static string CARDS_AND_PAYMENT_METHODS { get { return Texts["CARDS_AND_PAYMENT_METHODS"]; } }
		public static string CLOSE { get { return Texts["CLOSE"]; } }
		public static string UPLOAD_PHOTO { get { return Texts["UPLOAD_PHOTO"]; } }
		public static string NAVIGATION_USER_INFO { get { return Texts["NAVIGATION_USER_INFO"]; } }
		public static string DO_ORDER_STATUS_AWAITING_PICKUP { get { return Texts["DO_ORDER_STATUS_AWAITING_PICKUP"]; } }
		public static string DONT_CLOSE_APP_DURING_PAY { get { return Texts["DONT_CLOSE_APP_DURING_PAY"]; } }
		public static string MIN_ORDER_AMOUNT_FOR_SEVERAL_PRESENTS_MESSAGE { get { return Texts["MIN_ORDER_AMOUNT_FOR_SEVERAL_PRESENTS_MESSAGE"]; } }
		public static string LATER { get { return Texts["LATER"]; } }
		public static string DO_NO_TIMEINTERVALS { get { return Texts["DO_NO_TIMEINTERVALS"]; } }
		public static string DO_ORDER_HISTORY_STATUS_PROCESSED { get { return Texts["DO_ORDER_HISTORY_STATUS_PROCESSED"]; } }
		public static string INCLUDED_FEE_LABEL { get { return Texts["INCLUDED_FEE_LABEL"]; } }
		public static string SORRY_FUNCTION_UNVAILABLE { get { return Texts["SORRY_FUNCTION_UNVAILABLE"]; } }
		public static string DO_OVERBOOKED_FOR_TODAY { get { return Texts["DO_OVERBOOKED_FOR_TODAY"]; } }
		public static string DELIVERY_SERVICE_IS_CLOSED { get { return Texts["DELIVERY_SERVICE_IS_CLOSED"]; } }
		public static string RECENT_SEARCH { get { return Texts["RECENT_SEARCH"]; } }
		public static string GET_DIRECTIONS { get { return Texts["GET_DIRECTIONS"]; } }
		public static string FEEDBACK_ENTER_ADEQUATE_COMMENT { get { return Texts["FEEDBACK_ENTER_ADEQUATE_COMMENT"]; } }
		public static string MIN_MODIFIER_TEXT { get { return Texts["MIN_MODIFIER_TEXT"]; } }
		public static string DO_TIP { get { return Texts["DO_TIP"]; } }
		public static string USE_PRESENT_LEFT_TIME_MINUTESTEXT { get { return Texts["USE_PRESENT_LEFT_TIME_MINUTESTEXT"]; } }
		public static string FREE { get { return Texts["FREE"]; } }
		public static string ADD_SBP_CARD { get { return Texts["ADD_SBP_CARD"]; } }
		public static string CTA_WARNING_MESSAGE_TEXT_PICKUP { get { return Texts["CTA_WARNING_MESSAGE_TEXT_PICKUP"]; } }
		public static string OR_TEXT { get { return Texts["OR_TEXT"]; } }
		public static string THURSDAY_TEXT { get { return Texts["THURSDAY_TEXT"]; } }
		public static string SLIDESHOW_CONTINUE_WITH_EULA_AND_PRIVACY_POLICY { get { return Texts["SLIDESHOW_CONTINUE_WITH_EULA_AND_PRIVACY_POLICY"]; } }
		public static string OFFER_IS_UNAVAILABLE { get { return Texts["OFFER_IS_UNAVAILABLE"]; } }
		public static string DO_OVERBOOKED_FOR_TIME { get { return Texts["DO_OVERBOOKED_FOR_TIME"]; } }
		public static string DONATION_HEADER { get { return Texts["DONATION_HEADER"]; } }
		public static string MAIN_SCREEN_MORE_BUTTON { get { return Texts["MAIN_SCREEN_MORE_BUTTON"]; } }
		public static string REQUIRED_ITEMS_FOR_DISCOUNT_REMOVED { get { return Texts["REQUIRED_ITEMS_FOR_DISCOUNT_REMOVED"]; } }
		public static string SUBMIT { get { return Texts["SUBMIT"]; } }
		public static string USE_PRESENT_LEFT_TIME_DAYTEXT { get { return Texts["USE_PRESENT_LEFT_TIME_DAYTEXT"]; } }
		public static string NO_NOT_APPROVED_YET { get { return Texts["NO_NOT_APPROVED_YET"]; } }
		public static string ORDER_NUMBER_HEADER_PICK_UP { get { return Texts["ORDER_NUMBER_HEADER_PICK_UP"]; } }
		public static string PAYMENT_SBP { get { return Texts["PAYMENT_SBP"]; } }
		/// <summary>
		/// Returned exactly as stored. Nothing in this class escapes, parses or validates the
		/// markup, so whatever the text data holds reaches the view that renders it.
		/// </summary>
		public static string APP_EULA_HTML { get { return Texts["APP_EULA_HTML"]; } }
		public static string FEEDBACK_OUTLET_PLACEHOLDER { get { return Texts["FEEDBACK_OUTLET_PLACEHOLDER"]; } }
		public static string CHANGE_CART_BECAUSE_OF_TIME_MESSAGE { get { return Texts["CHANGE_CART_BECAUSE_OF_TIME_MESSAGE"]; } }
		public static string DO_ORDER_STATUS_COOKING { get { return Texts["DO_ORDER_STATUS_COOKING"]; } }
		public static string SELECT_PAYMENT_METHOD { get { return Texts["SELECT_PAYMENT_METHOD"]; } }
		public static string PLACEHOLDER_DATE { get { return Texts["PLACEHOLDER_DATE"]; } }
		public static string CLOSE_QR_CODE_MESSAGE_YES { get { return Texts["CLOSE_QR_CODE_MESSAGE_YES"]; } }
		public static string PAYMENT_MIN_SUM_INCORRECT { get { return Texts["PAYMENT_MIN_SUM_INCORRECT"]; } }
		public static string CANNOT_USE_MORE_THAN_ONE_PRESENT_MULTICODE { get { return Texts["CANNOT_USE_MORE_THAN_ONE_PRESENT_MULTICODE"]; } }
		public static string SURVEY_ERROR_INCORRECT_NUMBER { get { return Texts["SURVEY_ERROR_INCORRECT_NUMBER"]; } }
		public static string SURVEY_ERROR_INCORRECT_DATE_ONLY_IN_FUTURE { get { return Texts["SURVEY_ERROR_INCORRECT_DATE_ONLY_IN_FUTURE"]; } }
		public static string PROMOCODE_UPDATED_SUBTITLE { get { return Texts["PROMOCODE_UPDATED_SUBTITLE"]; } }
		public static string YES { get { return Texts["YES"]; } }
		public static string ORDER_CASH_CANCELED_HINT { get { return Texts["ORDER_CASH_CANCELED_HINT"]; } }
		public static string PAYMENT_PROCESS_CARD_WAS_NOT_ADDED { get { return Texts["PAYMENT_PROCESS_CARD_WAS_NOT_ADDED"]; } }
		public static string OFFER_DO_LINKED_TO_HIDDEN_POSITION { get { return Texts["OFFER_DO_LINKED_TO_HIDDEN_POSITION"]; } }
		public static string SUBMIT_YOUR_PHONE { get { return Texts["SUBMIT_YOUR_PHONE"]; } }
		public static string SOCIAL_OK { get { return Texts["SOCIAL_OK"]; } }
		public static string WISH_TO_SUBSCRIBE_TO_PUSH_DESCRIPTION { get { return Texts["WISH_TO_SUBSCRIBE_TO_PUSH_DESCRIPTION"]; } }
		public static string PAYMENT_METHOD_HINT { get { return Texts["PAYMENT_METHOD_HINT"]; } }
		public static string DONATE { get { return Texts["DONATE"]; } }
		public static string SEARCH_FOR_AN_ADDRESS { get { return Texts["SEARCH_FOR_AN_ADDRESS"]; } }
		public static string REAPPEAR_POINTS_MESSAGE_HEADER { get { return Texts["REAPPEAR_POINTS_MESSAGE_HEADER"]; } }
		public static string WE_HAVE_UPDATED_OUR_TERMS_OF_USE { get { return Texts["WE_HAVE_UPDATED_OUR_TERMS_OF_USE"]; } }
		public static string WE_HAVE_UPDATED_OUR_TERMS_OF_USE_DESC { get { return Texts["WE_HAVE_UPDATED_OUR_TERMS_OF_USE_DESC"]; } }
		public static string MODIFIERS_WERE_NOT_SELECTED { get { return Texts["MODIFIERS_WERE_NOT_SELECTED"]; } }
		public static string GO_TO_THE_APP_BUTTON_TEXT { get { return Texts["GO_TO_THE_APP_BUTTON_TEXT"]; } }
		public static string NAVIGATION_SETTINGS { get { return Texts["NAVIGATION_SETTINGS"]; } }
		public static string ORDERING_CART_HEADER { get { return Texts["ORDERING_CART_HEADER"]; } }
		public static string SOCIAL_LOGIN_HEADER_EXISTING_ACCOUNT { get { return Texts["SOCIAL_LOGIN_HEADER_EXISTING_ACCOUNT"]; } }
		public static string APPROVE_ORDER_QUESTION { get { return Texts["APPROVE_ORDER_QUESTION"]; } }
		public static string ENTER_SUM { get { return Texts["ENTER_SUM"]; } }
		public static string PAY_WITH_NEW_CARD { get { return Texts["PAY_WITH_NEW_CARD"]; } }
		public static string DC_SLIDESHOW_SECTION_ACTION_TEXT { get { return Texts["DC_SLIDESHOW_SECTION_ACTION_TEXT"]; } }
		public static string DO_MENU_HEADER_PICKUP_EATIN { get { return Texts["DO_MENU_HEADER_PICKUP_EATIN"]; } }
		public static string FAILED_UP_ALL_TEN_VALIDATION_CODES { get { return Texts["FAILED_UP_ALL_TEN_VALIDATION_CODES"]; } }
		public static string YES_DELETE_MY_ACCOUNT { get { return Texts["YES_DELETE_MY_ACCOUNT"]; } }
		public static string DONT_CLEAR { get { return Texts["DONT_CLEAR"]; } }
		public static string TABLE_SERVICE_WE_GOT_YOUR_ORDER { get { return Texts["TABLE_SERVICE_WE_GOT_YOUR_ORDER"]; } }
		public static string ONLY_DISCOUNT_IN_CART_ERROR { get { return Texts["ONLY_DISCOUNT_IN_CART_ERROR"]; } }
		public static string CANT_GET_ADDRESS_BY_GEOCODE { get { return Texts["CANT_GET_ADDRESS_BY_GEOCODE"]; } }
		public static string DO_ORDER_STATUS_COMPLETED { get { return Texts["DO_ORDER_STATUS_COMPLETED"]; } }
		public static string WRONG_CODE { get { return Texts["WRONG_CODE"]; } }
		public static string DO_ORDER_HISTORY_STATUS_FAILED { get { return Texts["DO_ORDER_HISTORY_STATUS_FAILED"]; } }
		public static string LP_SERVER_FAILED_WHILE_ORDERING_WITH_LOGS_BUTTON { get { return Texts["LP_SERVER_FAILED_WHILE_ORDERING_WITH_LOGS_BUTTON"]; } }
		public static string REWARDS { get { return Texts["REWARDS"]; } }
		public static string PAYMENT_BANK_CARD_IN_WEBVIEW { get { return Texts["PAYMENT_BANK_CARD_IN_WEBVIEW"]; } }
		public static string DO_FROM_PRICE { get { return Texts["DO_FROM_PRICE"]; } }
		public static string HISTORY_ORDER_CATERING_TYPE { get { return Texts["HISTORY_ORDER_CATERING_TYPE"]; } }
		public static string PLACEHOLDER_PHONE { get { return Texts["PLACEHOLDER_PHONE"]; } }
		public static string CREDIT_CARD_DATE { get { return Texts["CREDIT_CARD_DATE"]; } }
		public static string FROM_TO_TEXT { get { return Texts["FROM_TO_TEXT"]; } }
		public static string PRESENT_VALIDATION_HINT { get { return Texts["PRESENT_VALIDATION_HINT"]; } }
		public static string CANT_REPEAT_LAST_ORDER { get { return Texts["CANT_REPEAT_LAST_ORDER"]; } }
		public static string NAVIGATION_ABOUT_US { get { return Texts["NAVIGATION_ABOUT_US"]; } }
		public static string PLACEHOLDER_NOT_SELECTED { get { return Texts["PLACEHOLDER_NOT_SELECTED"]; } }
		public static string SOCIAL_LOGIN_WITH_FACEBOOK { get { return Texts["SOCIAL_LOGIN_WITH_FACEBOOK"]; } }
		public static string ADD_DEBIT_OR_CREDIT_MADA_CARD { get { return Texts["ADD_DEBIT_OR_CREDIT_MADA_CARD"]; } }
		public static string ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY_DESC { get { return Texts["ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY_DESC"]; } }
		public static string CANT_ACCEPT_THIS_ORDER { get { return Texts["CANT_ACCEPT_THIS_ORDER"]; } }
		public static string PLEASE_ENTER_FEEDBACK_RATING { get { return Texts["PLEASE_ENTER_FEEDBACK_RATING"]; } }
		public static string SOCIAL_LOGIN_WITH_GOOGLE { get { return Texts["SOCIAL_LOGIN_WITH_GOOGLE"]; } }
		public static string AUTORIZATION_CHOOSE_OTHER_AUTH_TYPE { get { return Texts["AUTORIZATION_CHOOSE_OTHER_AUTH_TYPE"]; } }
		public static string PWP_SLIDESHOW_SECTION_ACTION_TEXT { get { return Texts["PWP_SLIDESHOW_SECTION_ACTION_TEXT"]; } }
		public static string IS_SUBSCRIPTION_LIMIT_MESSAGE { get { return Texts["IS_SUBSCRIPTION_LIMIT_MESSAGE"]; } }
		public static string CTA_LAST_DELIVERY_ADDRESS { get { return Texts["CTA_LAST_DELIVERY_ADDRESS"]; } }
		public static string REPLACE_OR_LEAVE_SINGLE_PRESENT_IN_CART { get { return Texts["REPLACE_OR_LEAVE_SINGLE_PRESENT_IN_CART"]; } }
		public static string DO_SUCCESS_FASTORDER_HEADER { get { return Texts["DO_SUCCESS_FASTORDER_HEADER"]; } }
		public static string EXPIRED_PRESENT_REMOVED { get { return Texts["EXPIRED_PRESENT_REMOVED"]; } }
		public static string SHARE_OFFER_WALL_TEXT { get { return Texts["SHARE_OFFER_WALL_TEXT"]; } }
		public static string BC_SLIDESHOW_SECTION_ACTION_TEXT { get { return Texts["BC_SLIDESHOW_SECTION_ACTION_TEXT"]; } }
		public static string DO_ORDER_HISTORY_STATUS_NOT_EXISTS { get { return Texts["DO_ORDER_HISTORY_STATUS_NOT_EXISTS"]; } }
		public static string TOMORROW { get { return Texts["TOMORROW"]; } }
		public static string PAYMENT_APPLE_PAY { get { return Texts["PAYMENT_APPLE_PAY"]; } }
		public static string GO_TO_SETTINGS_FOR_CAMERA { get { return Texts["GO_TO_SETTINGS_FOR_CAMERA"]; } }
		public static string ORDER_NUMBER_HEADER_CATERING { get { return Texts["ORDER_NUMBER_HEADER_CATERING"]; } }
		public static string CREDIT_CARD_NUMBER { get { return Texts["CREDIT_CARD_NUMBER"]; } }
		public static string CREDIT_CARD_INCORRECT_CHECKSUM { get { return Texts["CREDIT_CARD_INCORRECT_CHECKSUM"]; } }
		public static string DO_ORDER_HISTORY_STATUS_PROCESSING { get { return Texts["DO_ORDER_HISTORY_STATUS_PROCESSING"]; } }
		public static string PROMOCODE_HEADER { get { return Texts["PROMOCODE_HEADER"]; } }
		/// <summary>
		/// Last key accessor in the region. New keys can be added anywhere in the list, because
		/// order has no effect on lookup, but each needs its literal to match the key in the text
		/// data.
		/// </summary>
		public static string REPLACE_PPRESENT { get { return Texts["REPLACE_PPRESENT"]; } }
		#endregion

		#region inject

		/// <summary>
		/// Chooses between two entries by the numeric points value, but shows only pointsString, so
		/// the caller has to pass a string that matches the number. Example: points = 150 and
		/// pointsString "150" gives GET_PRESENT with "150" placed at {0}; points = 0 gives
		/// GET_PRESENT_WITHOUT_POINTS.
		/// </summary>
		public static string GetPresent(int points, string pointsString)
		{
			// Zero and negative values both take the no-points path, so a negative balance never
			// reaches the format call.
			if (points <= 0)
			{
				return GET_PRESENT_WITHOUT_POINTS;
			}
			// Only one argument is supplied, so a template using {1} or above throws
			// FormatException. A null pointsString is formatted as an empty string by
			// string.Format rather than throwing.
			return string.Format(GET_PRESENT, pointsString);
		}

		/// <summary>
		/// Takes the points as text, already formatted, and does no number formatting itself; the
		/// argument goes into NOT_ENOUGH_POINTS at {0}.
		/// </summary>
		public static string NotEnoughPoints(string points)
		{
			return string.Format(NOT_ENOUGH_POINTS, points);
		}

		public static string WrongPrice(string min, string max)
		{
			// Argument order sets placeholder meaning: min fills {0} and max fills {1}. Swapping
			// the arguments swaps the values in the message with no error.
			return string.Format(WRONG_PRICE, min, max);
		}

		/// <summary>
		/// Puts the login (for example a phone number or address the user typed) into the
		/// verification-code header at {0}. The method name is used here as declared.
		/// </summary>
		public static string EnterVerifiactionCodeHeader(string login)
		{
			return string.Format(ENTER_VERIFICATION_CODE_HEADER, login);
		}

		/// <summary>
		/// Produces either a countdown variant or a plain variant of the same entry. A positive
		/// seconds value formats the remaining time into it; zero or a negative value strips the
		/// placeholder and parentheses so the text reads without a timer.
		/// </summary>
		public static string AuthorizationRequestVerificationCodeAgain(long seconds)
		{
			if (seconds > 0)
			{
				// FromSeconds takes a double, so the long is widened. Values beyond TimeSpan's
				// range (about 9.2e11 seconds) make it throw OverflowException instead of
				// returning text.
				var ts = TimeSpan.FromSeconds(seconds);
				// The literal "0:" is followed by the TimeSpan custom specifier ss, which prints
				// only the seconds component as two digits in 00-59. Examples: 7 gives "0:07" and
				// 45 gives "0:45"; minutes and hours of the span are not printed.
				var timeText = $"0:{ts:ss}";
				// Formats the template with a single argument, so the template's only usable
				// placeholder index is 0. Any other index throws FormatException.
				return string.Format(AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN, timeText);
			}
			// Each Replace removes every occurrence, not only the first: all "(" and ")"
			// characters anywhere in the entry disappear along with "{0}". Spaces that stood next
			// to them stay, and because string.Format is not called, any other braces are left as
			// they are.
			return AUTHORIZATION_REQUEST_VERIFICATION_CODE_AGAIN
				.Replace("(", "")
				.Replace(")", "")
				.Replace("{0}", "");
		}

		/// <summary>
		/// Builds a distance label with two decimal places and a unit taken from the text entries.
		/// The unit system is read from Engine.Instance.Platform on every call, and the incoming
		/// value is treated as kilometres.
		/// </summary>
		public static string FormattedDistance(double distance)
		{
			// Checked per call, not cached, so a change to the platform's unit setting shows up on
			// the next formatted distance.
			if (Engine.Instance.Platform.IsMetric)
			{
				// The value is printed unscaled with the custom format 0.00, rounded to two
				// decimals using the current culture's decimal separator. Example: 3.456 becomes
				// "3.46 " followed by the KILOMETERS text.
				return string.Format("{0:0.00} " + KILOMETERS, distance);
			}
			else
			{
				// Multiplying by 0.621371192 converts kilometres to miles before printing.
				// Example: 10 becomes 6.21371192, shown as "6.21 " followed by the MILES text.
				// Because the unit text is concatenated into the format string, a brace in it
				// would be parsed as a format item.
				return string.Format("{0:0.00} " + MILES, distance * 0.621371192);
			}
		}

		#endregion
	}

}
