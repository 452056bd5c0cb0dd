/*
 * A key/value pair passed as params to BUTTON_PRESSED and CUSTOM_EVENT; the static strings are the
 * known keys and AnalyticsValues numbers the slots used by SET_VALUE.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace SyveTor.Core.Analytics
{
	public class AnalyticsOption
	{
		public static readonly string Action = "ACTION";
		public static readonly string ScreenType = "SCREEN_TYPE";
		public static readonly string MessageType = "MESSAGE_TYPE";
		public static readonly string HintType = "HINT_TYPE";
		public static readonly string I18NIdentifier = "I18N_IDENTIFIER";
		public static readonly string Text = "TEXT";
		public static readonly string ButtonText = "BUTTON_TEXT";
		public static readonly string CardId = "CARD_ID";

		public enum AnalyticsValues : int
		{
			PublicClientId = 1,
			PartnerId = 2
		}

		public string Key;
		/// <summary>
		/// CUSTOM_EVENT calls ToString on this, so a null Value throws there.
		/// </summary>
		public object Value;

		public AnalyticsOption(string key, object value)
		{
			Key = key;
			Value = value;
		}
	}
}
