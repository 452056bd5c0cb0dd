/*
 * Records app lifecycle events and user actions in the current AnalyticsSession and forwards most
 * of them to GoogleAnalyticas. Every public method runs its work inside a try/catch that discards
 * any exception, so an analytics failure never reaches the caller. The constructor starts a
 * session at once, and APPLICATION_RESUMED swaps in a new one after a long gap. Phone and link
 * clicks go only to the session, while sidebar, button, hint, custom and value events go only to
 * Google Analytics.
 */
using SyveTor.Content.Model;
using SyveTor.Core.Model;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Analytics
{
	public class Analytics
	{
		public readonly GoogleAnalyticas GoogleAnalytics;
		/// <summary>
		/// Replaced by APPLICATION_RESUMED; the entry constructors read it through
		/// Engine.Instance.Analytics to find the previous navigation entry.
		/// </summary>
		public AnalyticsSession CurrentAnalyticsSession;

		/// <summary>
		/// Cast to int and stored in UserActionEntry.Action, numbered from 1 so CARD_VALIDATED is
		/// 2; inserting or reordering members changes the stored codes.
		/// </summary>
		public enum UserActionTypes
		{
			CARD_OPENED = 1,
			CARD_VALIDATED,
			OFFER_SHARE_BUTTON_PRESSED,
			CARD_OFFER_DETAILS_OPENED,
			CARD_OFFER_DETAILS_CLOSED,
			CALL_PHONE_CLICKED,
			OPEN_URL_CLICKED
		}

		public Analytics()
		{
			GoogleAnalytics = new GoogleAnalyticas ();
			CurrentAnalyticsSession = new AnalyticsSession ();
			CurrentAnalyticsSession.StartSession ();
		}

		#region General
		public void APPLICATION_OPENED()
		{
			try
			{
				// The state entry is built first so it closes any still-open navigation entry; the
				// loading-screen entry then links back to that closed entry as its previous
				// screen.
				CurrentAnalyticsSession.AddEntry (new ApplicationStateEntry ("OPENED"));
				CurrentAnalyticsSession.AddEntry (new NavigationEntry (ApplicationScreenType.LoadingScreen.ToString ()));

				GoogleAnalytics.APPLICATION_OPENED ();
			}
			catch {}
		}

		public void APPLICATION_CLOSED()
		{
			try
			{
				CurrentAnalyticsSession.AddEntry (new ApplicationStateEntry ("CLOSED"));

				GoogleAnalytics.APPLICATION_CLOSED ();
			}
			catch {}
		}

		public void APPLICATION_PAUSED()
		{
			try
			{
				CurrentAnalyticsSession.AddEntry (new ApplicationStateEntry ("PAUSED"));

				GoogleAnalytics.APPLICATION_PAUSED ();
			}
			catch {}
		}

		public void APPLICATION_RESUMED()
		{
			try
			{
				// A gap above 300000 ms starts a new session: last entry at 1,000,000 and now
				// 1,400,000 gives 400,000, so the old session is ended.
				if (LpDateTime.DateTimeTotalMillis(LpDateTime.UtcNow) - CurrentAnalyticsSession.GetLastEntryTimestamp() > 300000L)
				{
					// Ending before replacing stamps and saves the old session's end time.
					CurrentAnalyticsSession.EndSession ();
					CurrentAnalyticsSession = new AnalyticsSession ();
					CurrentAnalyticsSession.StartSession ();
				}

				// When the session was replaced, RESUMED becomes the first entry of the new one.
				CurrentAnalyticsSession.AddEntry (new ApplicationStateEntry ("RESUMED"));

				GoogleAnalytics.APPLICATION_RESUMED ();
			}
			catch {}
		}
		#endregion

		#region User Actions
		public void SIDEBAR_ITEM_SELECTED(string i18NIdentifier)
		{
			try
			{
				GoogleAnalytics.SIDEBAR_ITEM_SELECTED (i18NIdentifier);
			}
			catch {}
		}

		public void CARD_OPENED(Card card)
		{
			try
			{
				CurrentAnalyticsSession.AddEntry (new UserActionEntry (UserActionTypes.CARD_OPENED, card.Id));

				GoogleAnalytics.CARD_OPENED (card);
			}
			catch {}
		}

		public void OFFER_SHARE_BUTTON_PRESSED(Card card)
		{
			try
			{
				CurrentAnalyticsSession.AddEntry (new UserActionEntry (UserActionTypes.OFFER_SHARE_BUTTON_PRESSED, card.Id));

				GoogleAnalytics.OFFER_SHARE_BUTTON_PRESSED (card);
			}
			catch {}
		}

		public void CARD_VALIDATED(Card card)
		{
			try
			{
				CurrentAnalyticsSession.AddEntry (new UserActionEntry (UserActionTypes.CARD_VALIDATED, card.Id));

				GoogleAnalytics.CARD_VALIDATED (card);
			}
			catch {}
		}

		public void CALL_PHONE_CLICKED(int cardId, int phoneId)
		{
			try
			{
				// Kept in the session only: cardId becomes the parent id and phoneId the object
				// id.
				CurrentAnalyticsSession.AddEntry (new UserActionEntry (UserActionTypes.CALL_PHONE_CLICKED, cardId, phoneId));
			}
			catch {}
		}

		public void OPEN_URL_CLICKED(int cardId, int urlId)
		{
			try
			{
				CurrentAnalyticsSession.AddEntry (new UserActionEntry (UserActionTypes.OPEN_URL_CLICKED, cardId, urlId));
			}
			catch {}
		}
		#endregion

		#region Google Analytics
		public void BUTTON_PRESSED(ApplicationScreenType screen, string i18NIdentifier, params AnalyticsOption[] options)
		{
			try
			{
				GoogleAnalytics.BUTTON_PRESSED (screen, i18NIdentifier, options);
			}
			catch {}
		}
		
		public void HINT_OPENED(HintType hint)
		{
			try
			{
				GoogleAnalytics.HINT_OPENED (hint);
			}
			catch {}
		}

		public void CUSTOM_EVENT(string eventKey, params AnalyticsOption[] options)
		{
			try
			{
				GoogleAnalytics.CUSTOM_EVENT (eventKey, options);
			}
			catch {}
		}

		public void SET_VALUE(AnalyticsOption.AnalyticsValues type, int value)
		{
			try
			{
				GoogleAnalytics.SET_VALUE (type, value);
			}
			catch {}
		}
		#endregion
	}
}
