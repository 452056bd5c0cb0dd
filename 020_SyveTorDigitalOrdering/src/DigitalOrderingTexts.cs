/*
 * Localized texts for the digital ordering screens, read from the texts module's table by key on
 * every access. The methods fill each text's format placeholders with labels, counts, formatted
 * amounts, times or joined names. Messages that show a time first try the current time format and
 * fall back to "hh:mm" when that call throws. The zone messages work out the selected date and its
 * working day from the zone's date control values. Two helpers resolve a language id to an ISO
 * name and pick one language's value out of multi-language JSON texts.
 */
using System;
using SyveTor.Core.Texts;
using System.Runtime.Serialization;
using SyveTor.Core;
using SyveTor.Core.Utils;
using System.Linq;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.Languages;
using Newtonsoft.Json.Linq;
using Formatter = SyveTor.Partner.Utils.Formatter;

namespace SyveTor.DigitalOrdering
{
	public static class DigitalOrderingTexts
	{
		public static string DELETE_POSITION_FROM_CART(CartMenuItem item)
		{
			return string.Format(_texts["DELETE_POSITION_FROM_CART"], item.Label);
		}

		public static string FREE_MODIFIERS_PRICE_HEADER(decimal price)
		{
			return string.Format(_texts["FREE_MODIFIERS_PRICE_HEADER"], Formatter.FormatAmount(price));
		}

		public static string FREE_MODIFIERS_QUANTITY_HEADER(int count)
		{
			// A count of exactly 1 gets the singular ending, and 0 or any other count gets the
			// plural one; count is {0} and the ending is {1}.
			string type = count == 1 ? DO_ONE_OPTION_ENDING : DO_MANY_OPTIONS_ENDING;
			return string.Format(_texts["FREE_MODIFIERS_QUANTITY_HEADER"], count, type);
		}

		public static string ORDERING_MAX_OPTIONS(int max, string title)
		{
			string type = max == 1 ? DO_ONE_OPTION_ENDING : DO_MANY_OPTIONS_ENDING;
			// The argument order here differs from the quantity header: the title is {0}, the
			// number is {1} and the ending is {2}.
			return string.Format(_texts["ORDERING_MAX_OPTIONS"], title, max, type);
		}

		public static string ORDERING_MIN_OPTIONS(int min, string title)
		{
			string type = min == 1 ? DO_ONE_OPTION_ENDING : DO_MANY_OPTIONS_ENDING;
			return string.Format(_texts["ORDERING_MIN_OPTIONS"], title, min, type);
		}

		public static string DO_ONE_OPTION_ENDING => _texts["DO_ONE_OPTION_ENDING"];

		public static string DO_MANY_OPTIONS_ENDING => _texts["DO_MANY_OPTIONS_ENDING"];

		public static string ORDERING_TIME_LATER => _texts["ORDERING_TIME_LATER"];

		public static string ORDERING_CART_HEADER => _texts["ORDERING_CART_HEADER"];

		public static string CHECKOUT_DELIVERY_TIME => _texts["CHECKOUT_DELIVERY_TIME"];

		public static string CHECKOUT_PICKUP_TIME => _texts["CHECKOUT_PICKUP_TIME"];

		public static string ORDERING_NOT_ENOUGH_POINTS => _texts["ORDERING_NOT_ENOUGH_POINTS"];

		public static string DO_DELIVERY_FEE => _texts["DO_DELIVERY_FEE"];

		public static string DO_CATERING_FEE => _texts["DO_CATERING_FEE"];

		public static string DO_TAX => _texts["DO_TAX"];

		public static string DO_TIP => _texts["DO_TIP"];

		public static string DO_SUBTOTAL => _texts["DO_SUBTOTAL"];

		public static string DISCOUNT => _texts["DISCOUNT"];

		public static string DO_ADDRESS_DETAILS => _texts["DO_ADDRESS_DETAILS"];


		public static string TO_BE_CLOSED_AT(TimeSpan interval)
		{
			// Minutes is only the minutes part of the interval, not the total: an interval of 1
			// hour 15 minutes puts 15 into the message.
			int min = interval.Minutes;
			return String.Format(_texts["TO_BE_CLOSED_AT"], min);
		}

		public static string WE_WILL_PROCESS_YOUR_ORDER_LATER(BaseDOZone zone)
		{
			var message = _texts["WE_WILL_PROCESS_YOUR_ORDER_LATER"];
			// GetDateControlValues sets dateKey to the label of the selected date, and the
			// returned collection maps labels to dates.
			var dateKey = "";
			var tts = zone.GetDateControlValues(out dateKey);
			// key equals dateKey when that label is among the keys, and the date found under it
			// selects the zone's working day with the same day of week.
			var key = tts.Keys.ToList().FirstOrDefault(arg => arg == dateKey);
			var selectedDate = tts[key];
			var workday = zone.WorkingDays.FirstOrDefault(arg => arg.Day == selectedDate.DayOfWeek);
			try
			{
				// The time shown is the working day's opening time plus DelayAfterOpening minutes,
				// e.g. opening at 09:00 with a delay of 30 gives 09:30.
				var initialTime = LpDateTime.TimeToStringCurrentFormat(workday.GetFrom().Add(TimeSpan.FromMinutes(zone.DelayAfterOpening)));
				// The date label is lowercased so it reads as part of the sentence.
				return string.Format(message, dateKey.ToLower(), initialTime);
			}
			catch
			{
				// The fallback formats the same opening-plus-delay time as two-digit hours and
				// minutes.
				return string.Format(message, dateKey.ToLower(), workday.GetFrom().Add(TimeSpan.FromMinutes(zone.DelayAfterOpening)).ToString(@"hh\:mm"));
			}
		}


		public static string DELIVERY_SERVICE_IS_CLOSED => _texts["DELIVERY_SERVICE_IS_CLOSED"];

		public static string WE_CANNOT_PROCESS_YOUR_ORDER(BaseDOZone zone)
		{
			// Same steps as WE_WILL_PROCESS_YOUR_ORDER_LATER; only the message key differs.
			var message = _texts["WE_CANNOT_PROCESS_YOUR_ORDER"];
			var dateKey = "";
			var tts = zone.GetDateControlValues(out dateKey);
			var key = tts.Keys.ToList().FirstOrDefault(arg => arg == dateKey);
			var selectedDate = tts[key];
			var workday = zone.WorkingDays.FirstOrDefault(arg => arg.Day == selectedDate.DayOfWeek);
			try
			{
				var initialTime = LpDateTime.TimeToStringCurrentFormat(workday.GetFrom().Add(TimeSpan.FromMinutes(zone.DelayAfterOpening)));
				return string.Format(message, dateKey.ToLower(), initialTime);
			}
			catch
			{
				return string.Format(message, dateKey.ToLower(), workday.GetFrom().Add(TimeSpan.FromMinutes(zone.DelayAfterOpening)).ToString(@"hh\:mm"));
			}
		}

		public static string DO_CANNOT_SELECT_DATE_TIME(TimeSpan minTime, TimeSpan maxTime)
		{
			try
			{
				// Both bounds are formatted inside one try, so if either call throws, both fall
				// back to "hh:mm".
				var initialTime = LpDateTime.TimeToStringCurrentFormat(minTime);
				var endTime = LpDateTime.TimeToStringCurrentFormat(maxTime);
				return String.Format(_texts["DO_CANNOT_SELECT_DATE_TIME"], initialTime, endTime);
			}
			catch
			{
				return String.Format(_texts["DO_CANNOT_SELECT_DATE_TIME"], minTime.ToString(@"hh\:mm"), maxTime.ToString(@"hh\:mm"));
			}
		}

		public static string DO_REDEEM_PRESEN_IN_ORDER_HEADER => _texts["DO_REDEEM_PRESEN_IN_ORDER_HEADER"];

		public static string DO_REDEEM_PRESEN_IN_ORDER_DESCRIPTION => _texts["DO_REDEEM_PRESEN_IN_ORDER_DESCRIPTION"];

		public static string DO_REDEEM_PRESEN_NOW_HEADER => _texts["DO_REDEEM_PRESEN_NOW_HEADER"];

		public static string DO_REDEEM_PRESEN_NOW_DESCRIPTION => _texts["DO_REDEEM_PRESEN_NOW_DESCRIPTION"];

		public static string DO_HINT_HEADER => _texts["DO_HINT_HEADER"];

		public static string DO_REDEEM_PRESENT_TITLE => _texts["DO_REDEEM_PRESENT_TITLE"];

		public static string DO_CANNOT_CREATE_ORDER_INTEGRATION_ERROR => _texts["DO_CANNOT_CREATE_ORDER_INTEGRATION_ERROR"];

		public static string DO_CALL_SUPPORT(string phoneNmber)
		{
			return string.Format(_texts["DO_CALL_SUPPORT"], phoneNmber);
		}

		public static string DO_FROM_PRICE(string price)
		{
			return string.Format(_texts["DO_FROM_PRICE"], price);
		}

		public static string YOUR_CART_IS_EMPTY => _texts["YOUR_CART_IS_EMPTY"];

		public static string YOUR_CART_IS_EMPTY_DETAILS => _texts["YOUR_CART_IS_EMPTY_DETAILS"];

		public static string VIEW_MENU => _texts["VIEW_MENU"];

		public static string MAKE_AN_ORDER => _texts["MAKE_AN_ORDER"];

		public static string DELIVERY_TIME_HEADER => _texts["DELIVERY_TIME_HEADER"];

		public static string DELIVERY_SERVICE_PHONE => _texts["DELIVERY_SERVICE_PHONE"];

		public static string PICKUP_TIME_HEADER => _texts["PICKUP_TIME_HEADER"];

		public static string ORDER_NUMBER_HEADER_PICK_UP => _texts["ORDER_NUMBER_HEADER_PICK_UP"];

		public static string ORDER_NUMBER_HEADER_DELIVERY => _texts["ORDER_NUMBER_HEADER_DELIVERY"];

		public static string CATERING_TIME_HEADER => _texts["CATERING_TIME_HEADER"];

		public static string CATERING_SERVICE_PHONE => _texts["CATERING_SERVICE_PHONE"];

		public static string ORDER_NUMBER_HEADER_CATERING => _texts["ORDER_NUMBER_HEADER_CATERING"];

		public static string ORDER_NUMBER_HEADER_EAT_IN => _texts["ORDER_NUMBER_HEADER_EAT_IN"];

		public static string ORDER_NUMBER_HEADER => _texts["ORDER_NUMBER_HEADER"];

		public static string ORDERING_PLACE_NOT_AVAILABLE_SELECT_PICKUP => _texts["ORDERING_PLACE_NOT_AVAILABLE_SELECT_PICKUP"];

		public static string ORDERING_PLACE_NOT_AVAILABLE_NO_PICKUP => _texts["ORDERING_PLACE_NOT_AVAILABLE_NO_PICKUP"];

		public static string DO_REQUIRED => _texts["DO_REQUIRED"];

		public static string TableTimeHeader(string tableNumber)
		{
			return string.Format(_texts["TABLE_TIME_HEADER"], tableNumber);
		}

		public static string OrdersHistorySomeItemsUnavailable(System.Collections.Generic.List<string> itemNames)
		{
			// Names are joined with a comma and space, e.g. ["Soup", "Tea"] becomes "Soup, Tea";
			// an empty list leaves an empty string in the message.
			return string.Format(_texts["ORDERS_HISTORY_SOME_ITEMS_UNAVAILABLE"], string.Join(", ", itemNames));
		}

		public static string ORDERING_TIME_ASAP(DateTime time)
		{
			var order = DigitalOrderingModule.Instance.CurrentOrder;
			// For a delivery order the time argument is ignored. The text is built from the
			// order's own selected date label and the selected time label for that date.
			if (order != null && order.IsDeliveryOrder())
			{
				var values = order.GetDateControlValues(out var selectedIndex);
				// The element at the selected index is a label/date pair: its Key is shown and its
				// Value is passed on to get that date's time choices.
				var date = values.ElementAt(selectedIndex);
				var times = order.GetTimeControlValuesForOrder(date.Value, out var selectedIndexTimes);
				return date.Key + ", " + times.ElementAt(selectedIndexTimes).Key;
			}
			else
			{
				// Dates are compared, so a date exactly one week ahead does not get the ASAP
				// wording.
				if (time.Date == LpDateTime.PartnerNow.Date)
				{
					return String.Format(_texts["ORDERING_TIME_ASAP"], LpDateTime.TimeToStringCurrentFormat(time.TimeOfDay));
				}
				// Other days show the abbreviated month and day, formatted with the current
				// culture, followed by the time.
				return time.ToString("MMM d") + ", " + LpDateTime.TimeToStringCurrentFormat(time.TimeOfDay);
			}
		}

		public static string ORDER_TIME => _texts["ORDER_TIME"];

		public static string EATIN_PROCESS_SHORT_DESCRIPTION => _texts["EATIN_PROCESS_SHORT_DESCRIPTION"];
		public static string PICKUP_PROCESS_SHORT_DESCRIPTION => _texts["PICKUP_PROCESS_SHORT_DESCRIPTION"];
		public static string DELIVERY_PROCESS_SHORT_DESCRIPTION => _texts["DELIVERY_PROCESS_SHORT_DESCRIPTION"];

		public static string DO_PROCESS_CHOOSE_MESSAGE_TITLE => _texts["DO_PROCESS_CHOOSE_MESSAGE_TITLE"];

		public static string CATERING_PROCESS_SHORT_DESCRIPTION => _texts["CATERING_PROCESS_SHORT_DESCRIPTION"];

		public static string ORDERING_NOT_AVAILABLE_THIS_AREA => _texts["ORDERING_NOT_AVAILABLE_THIS_AREA"];
		/// <summary>
		/// The texts table of the texts module, read on each use.
		/// </summary>
		private static global::SyveTor.Texts.TextsModel _texts => global::SyveTor.Texts.I18N.Texts;

		/// <summary>
		/// The two-letter ISO name ("en", "ru") of a language of the partner's list by its id: that of
		/// the culture whose native or English name is the language's name; null when none is.
		/// </summary>
		public static string GetIsoNameByLanguegaId(int languageId)
		{
			// With no languages module, no language of that id, or a blank name, the method
			// returns null before the cultures are searched.
			var name = LanguagesModule.Instance?.Languages.FirstOrDefault(language => language.Id == languageId)?.Name;
			if (string.IsNullOrWhiteSpace(name))
				return null;
			// Only neutral cultures are searched, and the first whose native or English name
			// matches wins, ignoring case.
			return System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures)
				.FirstOrDefault(culture => string.Equals(culture.NativeName, name, StringComparison.OrdinalIgnoreCase)
				                           || string.Equals(culture.EnglishName, name, StringComparison.OrdinalIgnoreCase))
				?.TwoLetterISOLanguageName;
		}

		/// <summary>
		/// Menu and process texts may come as a JSON object of values by language id, e.g.
		/// {"1": "Pizza", "25": "Pizza"}; returns the selected language's value, else the first one.
		/// Any other value is returned as it is.
		/// </summary>
		public static string TryToParseMultiLanguageValue(string value)
		{
			// Only values whose first non-blank character is '{' are parsed as JSON.
			if (string.IsNullOrWhiteSpace(value) || !value.TrimStart().StartsWith("{"))
				return value;
			try
			{
				var values = JObject.Parse(value);
				// The language id is turned into a string because the JSON properties are keyed by
				// the id's text; with no languages module it stays null and the first value is
				// used.
				var languageId = LanguagesModule.Instance?.LastSelectedLanguageId.ToString();
				var selected = languageId == null ? null : values.Value<string>(languageId);
				// An empty or missing value for the selected language falls back to the first
				// non-empty value, e.g. {"1": "", "25": "Pizza"} with language 1 gives "Pizza". If
				// all values are empty, the result is "".
				return !string.IsNullOrEmpty(selected)
					? selected
					: values.Properties().Select(p => p.Value.ToString()).FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? "";
			}
			catch (Newtonsoft.Json.JsonException)
			{
				// Text that starts with '{' but is not a valid JSON object is returned unchanged.
				return value;
			}
		}

	}
}
