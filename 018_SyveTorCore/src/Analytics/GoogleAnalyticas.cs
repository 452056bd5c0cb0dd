/*
 * Turns application events into tracker calls: each method fetches the tracker from
 * Engine.Instance.Core on every call and sends a category, an action and an optional label. Card
 * events use the card's upper-cased type string as the category and its Id as the label. When
 * CustomApiKey is not blank, card opening, value setting and page tracking are also sent to that
 * partner account. Exceptions are not caught here; the Analytics wrapper catches them for the
 * calls it forwards.
 */
using SyveTor.Content.Model;
using SyveTor.Core.Model;
using SyveTor.Core.UI;

using SyveTor.Offer.Model;

namespace SyveTor.Core.Analytics
{
	public class GoogleAnalyticas
	{
		/// <summary>
		/// Partner tracking account; null, empty or whitespace skips every partner call.
		/// </summary>
		private readonly string CustomApiKey;
		#region General
		public void APPLICATION_OPENED()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("APPLICATION", "OPENED");
		}

		public void APPLICATION_CLOSED()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("APPLICATION", "CLOSED");
		}

		public void APPLICATION_PAUSED()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("APPLICATION", "PAUSED");
		}

		public void APPLICATION_RESUMED()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("APPLICATION", "RESUMED");
		}
		#endregion

		#region User Actions
		public void CARD_OPENED(Card card)
		{
			var cardType = "CARD";
			// Any non-null Card passes, so "CARD" only remains for null, and card.Id below then
			// throws.
			if (card is Card)
			{
				// For example a type string "offer" becomes the category "OFFER".
				cardType = (card as Card).GetCardTypeString().ToUpper();
			}

			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent (cardType, "OPENED", card.Id.ToString());

			if (string.IsNullOrWhiteSpace(CustomApiKey) == false)
			{
				// The partner event uses the card's PreviewText as its category and a fixed action
				// string, with no card id label.
				Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEventForPartnerId(card.PreviewText, "открыт", CustomApiKey);
			}
		}

		public void ACTION_BUTTON_PRESSED(OfferCard card)
		{
			
			// The category is always OFFER, whatever the card's type.
			var cardType = "OFFER";

			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent (cardType, "ACTION_BUTTON_PRESSED", card.Id.ToString());
		}

		


		public void GIFT_CERTIFICATES_IMAGE_SELECT(string id)
		{

			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("GIFT_CERTIFICATES", "IMAGE_SELECT", id);
		}

		public void GIFT_CERTIFICATES_GO_TO_PAYMENT_CLICKED()
		{

			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("GIFT_CERTIFICATES", "GO_TO_PAYMENT_CLICKED");
		}

		public void PAYMENT_PROCESSING_ON_ERROR(string errorType)
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("PAYMENT_PROCESSING", "ON_ERROR", errorType);
		}

		public void PAYMENT_PROCESSING_PAY_WITH_NEW_CARD()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("PAYMENT_PROCESSING", "PAY_WITH_NEW_CARD");
		}

		public void PAYMENT_PROCESSING_KNOWN_CARD_SELECTED()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("PAYMENT_PROCESSING", "KNOWN_CARD_SELECTED");
		}

		public void PAYMENT_PROCESSING_KNOWN_CARD_DELETED()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("PAYMENT_PROCESSING", "KNOWN_CARD_DELETED");
		}

		public void PAYMENT_PROCESSING_SUCCESSFUL_PAYMENT()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("PAYMENT_PROCESSING", "SUCCESSFUL_PAYMENT");
		}

		public void SHOW_DIGITAL_VALIDATION_CODE_BUTTON_PRESSED()
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("DIGITAL_VALIDATION_CODE", "SHOW_DIGITAL_VALIDATION_CODE");
		}

		public void OPEN_CARD_FROM_PUSH_NOTIFICATION(int cardId)
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("PUSH_NOTIFICATION", "OPEN_FROM_PUSH_NOTIFICATION", cardId.ToString ());
		}

		public void OFFER_SHARE_BUTTON_PRESSED(Card card)
		{
			var cardType = "CARD";
			if (card is Card)
			{
				cardType = (card as Card).GetCardTypeString().ToUpper();
			}
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent (cardType, "OFFER_SHARE_BUTTON_PRESSED", card.Id.ToString());
		}

		public void CARD_VALIDATED(Card card)
		{
			var cardType = "CARD";
			if (card is Card)
			{
				cardType = (card as Card).GetCardTypeString().ToUpper();
			}
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent (cardType, "CARD_VALIDATED", card.Id.ToString());
		}
		#endregion

		#region Google Analytics
		public void SIDEBAR_ITEM_SELECTED(string itemName)
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("SIDEBAR", "ITEM_SELECTED", itemName);
		}

		public void BUTTON_PRESSED(ApplicationScreenType screen, string i18NIdentifier, params AnalyticsOption[] options)
		{
			// Options are ignored; the label joins screen and identifier, so LoadingScreen with
			// "OK" gives "LoadingScreen_OK".
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("SCREEN", "BUTTON_PRESSED", screen.ToString() + "_" + i18NIdentifier);
		}

		public void HINT_OPENED(HintType hint)
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent ("HINT", "OPENED", hint.ToString());
		}

		public void CUSTOM_EVENT(string eventKey, params AnalyticsOption[] options)
		{
			var action = "";
			var label = "";

			// Only positions count, not keys: the first option's Value is the action and the
			// second's the label, later ones are dropped, and missing ones leave empty strings;
			// (Action,"TAP"),(Text,"menu") sends eventKey, "TAP", "menu".
			if (options.Length >= 1)
			{
				action = options[0].Value.ToString();
			}
			if (options.Length >= 2)
			{
				label = options[1].Value.ToString();
			}

			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SendEvent (eventKey, action, label);
		}

		public void SET_VALUE(AnalyticsOption.AnalyticsValues type, int value)
		{
			// The slot is its enum number, so PartnerId with value 42 sends SetValue(2, "42").
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SetValue ((int) type, value.ToString ());
			
			if (string.IsNullOrWhiteSpace(CustomApiKey) == false)
			{
				Engine.Instance.Core.GetLpGoogleAnalyticsTracker().SetValueForPartnerId((int) type, value.ToString(), CustomApiKey);
			}
		}

		/// <summary>
		/// Records a page view for the given screen name, repeated for the partner account when one
		/// is set.
		/// </summary>
		public void OnScreenNavigatedForGoogleAnalytics(string screen)
		{
			Engine.Instance.Core.GetLpGoogleAnalyticsTracker().TrackPage (screen);
			
			if (string.IsNullOrWhiteSpace(CustomApiKey) == false)
			{
				Engine.Instance.Core.GetLpGoogleAnalyticsTracker().TrackPageForPartnerId (screen, CustomApiKey);
			}
		}
		#endregion
	}
}
