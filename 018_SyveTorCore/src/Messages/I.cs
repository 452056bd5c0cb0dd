/*
 * Builds user-facing dialogs and passes each one to the engine's message center through the
 * private Add helper. MessagesConstructor holds the factory methods for first-launch failures,
 * connectivity hints, update prompts, feedback and general dialogs. Their button callbacks restart
 * the backend, exit the app, open URLs or settings, or report answers to LpBackend. Several
 * factories share once-only flags on the message center, so showing one dialog can suppress
 * another. The other classes are Message subclasses: server messages default to an OK button and
 * are limited to the main or section screen, and subclasses replace the buttons and choose their
 * own frontend view in InitFrontendMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Backend;
using SyveTor.Core.Utils;
using SyveTor.Feedback;

namespace SyveTor.Core.Messages
{
	public static class MessagesConstructor
	{
		/// <summary>
		/// Every factory below reaches the message center through this one call.
		/// </summary>
		static void Add(Message message)
		{
			Engine.Instance.MessageCenter.Add(message);
		}

		public static void CreateFirstLaunchFailedUpMessage()
		{
			try
			{
				var logs = Logger.LpLogger.GetLogs();
				// needSend is false when no logs come back, and true in debug builds. In other
				// builds it is true only if some log has Error level. Example: a release build
				// with two Info logs and one Error log gets the extra button.
				bool needSend;
				if (logs == null)
					needSend = false;
				else if (Engine.Instance.Core.GetBuildMode() != BuildMode.Debug)
					needSend = logs.Any(log => log.Level == Logger.LogLevel.Error);
				else
					needSend = true;

				var okText = Texts.I18N.TRY_AGAIN;
				Action okButtonCallback = () =>
				{
					BackendModule.Instance.Restart();
				};
				if (needSend == false)
					Add(Message.CreateTwoButtonsMessage(Texts.I18N.FAILED_FIRST_LAUNCH_TRY_AGAIN1, okText, Texts.I18N.EXIT, okButtonCallback, Engine.Instance.Core.ExitApplication));
				else
				{
					var message = Message.CreateTwoButtonsMessage(Texts.I18N.FAILED_FIRST_LAUNCH_TRY_AGAIN1, okText, Texts.I18N.EXIT, okButtonCallback, Engine.Instance.Core.ExitApplication);
					// Label and action follow the build mode, checked again at tap time: DEBUG
					// opens the debug screen, otherwise the error logs are mailed with a prepared
					// message text.
					message.SetNeutralButton(Engine.Instance.Core.GetBuildMode() == BuildMode.Debug ? "DEBUG" : Texts.I18N.SEND_ERROR_LOGS, () =>
					{
						if (Engine.Instance.Core.GetBuildMode() == BuildMode.Debug)
							LpBackend.Instance.Frontend.ShowDebugScreen();
						else
							Logger.LpLogger.Instance.SendErrorLogsViaEmail(Texts.I18N.SEND_ERROR_LOGS_MESSAGE);
					});
					Add(message);
				}
			}
			catch (Exception e)
			{
				// Any exception raised while building the dialog is logged and swallowed, and no
				// failure dialog is queued in that case.
				Logger.LpLogger.LOG_D("Cannot show start fail message", e);
			}
		}

		public static void CreateActionSheetMessage(string text, List<Messages.BaseChooserMessageItem> buttons, string header = null, UI.ApplicationScreenType screenType = UI.ApplicationScreenType.Default)
		{
			// Header and screen condition are set on the ActionSheetMessage the factory returns,
			// before it is queued. The Default screen type adds no screen restriction.
			var message = Message.CreateActionSheet(text, buttons) as ActionSheetMessage;
			message.Header = header;
			if (screenType != UI.ApplicationScreenType.Default)
				message.SetExtraConditionsToCheckIfMessageCanBeShown(Message.CreateScreenCondition(screenType));
			Add(message);
		}

		public static void CreateAskToRateAppOnMarketMessage()
		{
			// Each of the three buttons reports a different answer type to LpBackend: Agree, Later
			// or DoNotDisturb.
			var message = Message.CreateTwoButtonsMessage(Texts.I18N.PLEASE_LEAVE_COMMENT_IN_APP_STORE, Texts.I18N.LEAVE_COMMENT_IN_APP_STORE, Texts.I18N.LATER, () => LpBackend.Instance.OnAskToRateAppOnMarketMessageboxButtonPressed(Model.RateAppOnMarketAnswerType.Agree));
			// Sets the Later button again, this time with a callback, so that the Later answer is
			// reported as well.
			message.SetNegativeButton(Texts.I18N.LATER, () => LpBackend.Instance.OnAskToRateAppOnMarketMessageboxButtonPressed(Model.RateAppOnMarketAnswerType.Later));
			message.SetNeutralButton(Texts.I18N.DONT_ASK_ME_AGAIN, () => LpBackend.Instance.OnAskToRateAppOnMarketMessageboxButtonPressed(Model.RateAppOnMarketAnswerType.DoNotDisturb));
			Add(message);
		}

		/// <summary>
		/// Appends one hint to the no-internet text, taken from the first check that matches:
		/// proxy, then WiFi enabled (suggest mobile data), then installed on SD card, otherwise
		/// suggest WiFi. Example: on WiFi without a proxy, the hint is to try the mobile
		/// connection.
		/// </summary>
		public static void CreateFirstLaunchTimeoutMessage()
		{
			var text = Texts.I18N.FIRST_LAUNCH_NO_INTERNET;
			if (Engine.Instance.Core.IsConnectedViaProxy())
				CreateFirstLaunchNoInternetMessage(text + "\n" + Texts.I18N.FIRST_LAUNCH_NO_INTERNET_PROXY);
			else if (Engine.Instance.Platform.IsWiFiEnabled)
				CreateFirstLaunchNoInternetMessage(text + "\n" + Texts.I18N.TRY_USE_MOBILE_CONNECTION);
			else if (Engine.Instance.Core.IsInstalledOnSdCard())
				CreateFirstLaunchNoInternetMessage(text + "\n" + Texts.I18N.TRY_MOVE_TO_INTERNAL_MEMORY);
			else
				CreateFirstLaunchNoInternetMessage(text + "\n" + Texts.I18N.TRY_USE_WIFI_CONNECTION);
		}

		public static void CreateFirstLaunchNoInternetMessage(string text)
		{
			// Settings opens the connection settings; Try again restarts the backend.
			Add(Message.CreateTwoButtonsMessage(text, Texts.I18N.SETTINGS, Texts.I18N.TRY_AGAIN, () => LpBackend.Instance.Frontend.OpenCheckConnectionSettings(), () => BackendModule.Instance.Restart()));
		}

		public static void CreateNoInternetMessage()
		{
			// Shares its flags with CreateCheckConnectionSettingsNotAtFirstLaunchMessage. Once
			// either dialog has been shown, or while the app is hidden, neither is queued. The
			// flag is set before queuing, so a repeat call returns early.
			if (Engine.Instance.MessageCenter.WasCheckConnectionSettingsMessageShown ||
                Engine.Instance.MessageCenter.WasNoInternetMessageShown || LpBackend.Instance.IsAppHidden)
				return;
			Engine.Instance.MessageCenter.WasNoInternetMessageShown = true;
			Add(Message.CreateOkMessage(Texts.I18N.NO_INTERNET));
		}

		public static void CreateServiceUnavailableFirstLaunchMessage()
		{
			// In debug builds the second button opens the debug screen instead of exiting.
			if (Engine.Instance.Core.GetBuildMode() == BuildMode.Debug)
				Add(Message.CreateTwoButtonsMessage(Texts.I18N.FAILED_FIRST_LAUNCH_SERVICE_UNVAILABLE, Texts.I18N.TRY_AGAIN, "DEBUG", BackendModule.Instance.Restart, LpBackend.Instance.Frontend.ShowDebugScreen));
			else
				Add(Message.CreateTwoButtonsMessage(Texts.I18N.FAILED_FIRST_LAUNCH_SERVICE_UNVAILABLE, Texts.I18N.TRY_AGAIN, Texts.I18N.EXIT, BackendModule.Instance.Restart, Engine.Instance.Core.ExitApplication));
		}

		public static void CreateServiceUnavaliableNotFirstLaunchMessage()
		{
			// Skipped entirely while the hide_points_everywhere feature is active; otherwise
			// queued at most once per message-center flag.
			if (Engine.Instance.IsFeatureActive("hide_points_everywhere"))
				return;

			if (Engine.Instance.MessageCenter.WasServiceUnavaliableNotFirstLaunchMessageShown)
				return;
			Engine.Instance.MessageCenter.WasServiceUnavaliableNotFirstLaunchMessageShown = true;
			Add(Message.CreateOkMessage(Texts.I18N.SERVICE_UNVAILABLE));
		}

		public static void CreateCafeWiFiInternetAtFirstLaunchMessage()
		{
			// The test page address carries the configured partner id as a query parameter.
			// Continue opens it in the frontend, and Try again restarts the backend.
			string networkTestUrl = "http://vendor.example/internetTest?partnerId=" + Engine.Instance.Configuration.PartnerId;
			Add(Message.CreateTwoButtonsMessage(Texts.I18N.CHECK_CAFE_INTERNET_ACCESS, Texts.I18N.CONTINUE, Texts.I18N.TRY_AGAIN, () => LpBackend.Instance.Frontend.OpenUrl(networkTestUrl, true), BackendModule.Instance.Restart));
		}

		public static void CreateCafeWiFiInternetNotAtFirstLaunchMessage()
		{
			// Once-only guard. Unlike the first-launch variant, the second button is Cancel with
			// no action.
			if (Engine.Instance.MessageCenter.WasBeelineNotFirstLaunchMessageShown)
				return;
			Engine.Instance.MessageCenter.WasBeelineNotFirstLaunchMessageShown = true;
			string networkTestUrl = "http://vendor.example/internetTest?partnerId=" + Engine.Instance.Configuration.PartnerId;
			Add(Message.CreateTwoButtonsMessage(Texts.I18N.CHECK_CAFE_INTERNET_ACCESS, Texts.I18N.CONTINUE, Texts.I18N.CANCEL, () => LpBackend.Instance.Frontend.OpenUrl(networkTestUrl, true)));
		}

		public static void CreateCheckConnectionSettingsAtFirstLaunchMessage()
		{
			// First-launch variant: it has no once-only guard, and its second button restarts the
			// backend instead of cancelling.
			Add(Message.CreateTwoButtonsMessage(Texts.I18N.CHECK_WIFI_CONNECTION, Texts.I18N.SETTINGS, Texts.I18N.TRY_AGAIN, () => LpBackend.Instance.Frontend.OpenCheckConnectionSettings(), () => BackendModule.Instance.Restart()));
		}

		public static void CreateCheckConnectionSettingsNotAtFirstLaunchMessage()
		{
			// Same guard as CreateNoInternetMessage. Setting the check-settings flag here also
			// blocks the plain no-internet dialog afterwards.
			if (Engine.Instance.MessageCenter.WasCheckConnectionSettingsMessageShown ||
                Engine.Instance.MessageCenter.WasNoInternetMessageShown || LpBackend.Instance.IsAppHidden)
				return;
			Engine.Instance.MessageCenter.WasCheckConnectionSettingsMessageShown = true;
			Add(Message.CreateTwoButtonsMessage(Texts.I18N.CHECK_WIFI_CONNECTION, Texts.I18N.SETTINGS, Texts.I18N.CANCEL, () => LpBackend.Instance.Frontend.OpenCheckConnectionSettings()));
		}

		public static void CreateLeaveFeedbackAfterBonusCardValidationMessage(string text, bool needToShowOutlet, bool fullView = false)
		{
			// The message is built with -1 for the coupon and order ids and 0 expiration, while
			// the submit and Not Now calls below pass 0 for those ids. The outlet comes from
			// FeedbackModule's last outlet.
			var message = new Messages.LeaveFeedbackMessage(Model.FeedbackType.Default, -1, -1, FeedbackModule.Instance.LastOutletId, fullView, text, 0, needToShowOutlet);
			message.SetPositiveButton(Texts.I18N.RATE, () =>
			{
				// Answers are read back from the frontend view, which must implement
				// IMessageWithStarsAndTextField. Content is saved only after the submit has been
				// reported.
				var messageComment = (message.GetFrontendMessage() as IMessageWithStarsAndTextField).GetTextFieldAnswer();
				var selectedOutlet = (message.GetFrontendMessage() as IMessageWithStarsAndTextField).GetSelectedOutletId();
				var rating = (message.GetFrontendMessage() as IMessageWithStarsAndTextField).GetRatingNumber();
				LpBackend.Instance.OnClickedSubmitButtonOnFeedbackMessagebox(messageComment, rating, Model.FeedbackType.Default, 0, 0, selectedOutlet);
				Engine.Instance.Content.Save();
			});
			message.SetNegativeButton(Texts.I18N.NOT_NOW, () =>
			{
				// Content is saved before the rating is read and possibly reported.
				Engine.Instance.Content.Save();
				var rating = (message.GetFrontendMessage() as IMessageWithStarsAndTextField).GetRatingNumber();
				// In full view the Not Now tap is not reported to the backend.
				if (fullView == false)
					LpBackend.Instance.OnClickedLateButtonOnFeedbackMessage(rating, 0, Model.FeedbackType.Default, text, 0, FeedbackModule.Instance.LastOutletId);
			});
			Add(message);
		}

		public static void CreateOneButtonMessage(string text, string buttonText, Action action = null)
		{
			Add(Message.CreateOneButtonMessage(text, buttonText, action));
		}

		/// <summary>
		/// A non-Default screenType restricts the dialog to that screen.
		/// </summary>
		public static void CreateOkMessage(string text, Action action = null, UI.ApplicationScreenType screenType = UI.ApplicationScreenType.Default)
		{
			var message = Message.CreateOkMessage(text, action);
			if (screenType != UI.ApplicationScreenType.Default)
				message.SetExtraConditionsToCheckIfMessageCanBeShown(Message.CreateScreenCondition(screenType));
			Add(message);
		}

		public static void CreateOkCancelMessage(string text, Action positiveButtonCallback = null, Action negativeButtonClick = null)
		{
			Add(Message.CreateOkCancelMessage(text, positiveButtonCallback, negativeButtonClick));
		}

		public static void CreateTwoButtonsMessage(string text, string okText, string cancelText, Action positiveButtonCallback = null, Action negativeButtonClick = null)
		{
			Add(Message.CreateTwoButtonsMessage(text, okText, cancelText, positiveButtonCallback, negativeButtonClick));
		}

		public static void CreateFirstLaunchErrorMessageFromLpTaskResult(Tasks.LpTaskResult result)
		{
			// Checks run in order, so earlier ones win. A missing connection always gives the
			// settings hint. A blank value, or the 'function unavailable' text, gives the generic
			// failure dialog. An Exception code with text gives an OK dialog that exits. Only the
			// remaining cases reach the switch.
			if (result.Result == Tasks.LpResponse.Codes.NoInternetConnection)
				CreateCheckConnectionSettingsAtFirstLaunchMessage();
			else if (string.IsNullOrWhiteSpace(result.Value) || result.Value == Texts.I18N.SORRY_FUNCTION_UNVAILABLE)
				CreateFirstLaunchFailedUpMessage();
			else if (result.Result == Tasks.LpResponse.Codes.Exception && !string.IsNullOrWhiteSpace(result.Value))
				CreateOkMessage(result.Value, () => Engine.Instance.Core.ExitApplication());
			else
			{
				// Maps the response code to a specific dialog, passing the server text where the
				// dialog uses one; unknown codes fall back to the generic failure dialog.
				switch (result.Result)
				{
					case Tasks.LpResponse.Codes.InternalError:
						CreateInternalErrorMessage(result.Value);
						break;
					case Tasks.LpResponse.Codes.BadRequest:
						CreateBadRequestMessage(result.Value);
						break;
					case Tasks.LpResponse.Codes.HtmlProxy:
						CreateCafeWiFiInternetAtFirstLaunchMessage();
						break;
					case Tasks.LpResponse.Codes.NotFound:
						CreateServiceUnavailableFirstLaunchMessage();
						break;
					case Tasks.LpResponse.Codes.PartnerNotAccepted:
						CreateOkMessage(result.Value, () => Engine.Instance.Core.ExitApplication());
						break;
					case Tasks.LpResponse.Codes.Timeout:
						CreateFirstLaunchTimeoutMessage();
						break;
					default:
						CreateFirstLaunchFailedUpMessage();
						break;
				}
				// Only this path clears engine data. Example: InternalError with value "Server
				// down" shows that text with Try again/Exit, then DeleteAll runs. InternalError
				// with an empty value takes the generic branch above, and nothing is deleted.
				Engine.Instance.DeleteAll();
			}
		}

		public static void CreateInternalErrorMessage(string errorMessage = null)
		{
			// ?? replaces only null, so an empty errorMessage is shown as empty text rather than
			// the default text.
			Add(Message.CreateTwoButtonsMessage(errorMessage ?? Texts.I18N.INTERNAL_SERVER_ERROR_TEXT, Texts.I18N.TRY_AGAIN, Texts.I18N.EXIT, () => BackendModule.Instance.Restart(), () => Engine.Instance.Core.ExitApplication()));
		}

		public static void CreateBadRequestMessage(string errorMessage = null)
		{
			Add(Message.CreateTwoButtonsMessage(errorMessage ?? Texts.I18N.BAD_REQUEST_ERROR_TEXT, Texts.I18N.TRY_AGAIN, Texts.I18N.EXIT, () => BackendModule.Instance.Restart(), () => Engine.Instance.Core.ExitApplication()));
		}

		public static void CreatePleaseRestartAppMessage()
		{
			Add(Message.CreateTwoButtonsMessage(Texts.I18N.PLEASE_RESTART_APP, Texts.I18N.OK, Texts.I18N.EXIT, () => BackendModule.Instance.Restart(), () => Engine.Instance.Core.ExitApplication()));
		}

		public static void CreateHardClearMessageWithRestart()
		{
			// Both buttons stop the engine and then delete all data. OK then restarts the backend,
			// and Exit leaves the app.
			Add(Message.CreateTwoButtonsMessage(Texts.I18N.PLEASE_RESTART_APP, Texts.I18N.OK, Texts.I18N.EXIT, () =>
			{
				Engine.Instance.Stop();
				Engine.Instance.DeleteAll();
				BackendModule.Instance.Restart();
			}, () =>
			{
				Engine.Instance.Stop();
				Engine.Instance.DeleteAll();
				Engine.Instance.Core.ExitApplication();
			}));
		}

		public static void CreateForceUpdateMessage(Model.UpdateInfo updateInfo)
		{
			// Update opens the update URL and queues this same dialog again, so the prompt keeps
			// coming back until the user exits. Force priority is set before queuing.
			var message = Message.CreateTwoButtonsMessage(Texts.I18N.FORCE_UPDATE, Texts.I18N.UPDATE, Texts.I18N.EXIT, () =>
			{
				LpBackend.Instance.Frontend.OpenUrl(updateInfo.UpdateUrl, true);
				CreateForceUpdateMessage(updateInfo);
			}, Engine.Instance.Core.ExitApplication);
			message.Priority = Message.Priorities.Force;
			Add(message);
		}

		public static void CreatePoliteUpdateMessage(Model.UpdateInfo updateInfo)
		{
			// Queued at most once per message-center flag, with Polite priority and a condition
			// limiting it to the main screen.
			if (Engine.Instance.MessageCenter.WasPoliteMessageShown)
				return;
			Engine.Instance.MessageCenter.WasPoliteMessageShown = true;
			var message = Message.CreateTwoButtonsMessage(Texts.I18N.POLITE_UPDATE, Texts.I18N.UPDATE, Texts.I18N.LATER, () => LpBackend.Instance.Frontend.OpenUrl(updateInfo.UpdateUrl, true));
			message.Priority = Message.Priorities.Polite;
			message.SetExtraConditionsToCheckIfMessageCanBeShown(Message.CreateScreenCondition(UI.ApplicationScreenType.MainScreen));
			Add(message);
		}

		public static void CreateConfirmDeliveryOrderMessage(string text, Action positiveButtonClick)
		{
			Add(Message.CreateOkCancelMessage(text, positiveButtonClick));
		}

		public static void CreateGoSettingsStorageMessage()
		{
			Add(Message.CreateTwoButtonsMessage(Texts.I18N.GO_TO_SETTINGS_FOR_STORAGE, Texts.I18N.SETTINGS, Texts.I18N.CANCEL, () => LpBackend.Instance.Frontend.OpenPermissionsSettings()));
		}

		public static void CreateGoSettingsLocationMessage()
		{
			// The location text is a format string filled in with the partner's application name.
			Add(Message.CreateTwoButtonsMessage(string.Format(Texts.I18N.GO_SETTINGS_FOR_LOCATION, Engine.Instance.Partner.ApplicationName), Texts.I18N.SETTINGS, Texts.I18N.CANCEL, () => LpBackend.Instance.Frontend.OpenPermissionsSettings()));
		}

		public static void CreateCheckAsusAutostartManagerMessage()
        {
		}
	}

	/// <summary>
	/// Selection dialog over ILpSelectable items. Cancel has no action, and Next passes the chosen
	/// item's id to the callback.
	/// </summary>
	public class PlainSelectorMessage : Messages.Message
	{
		public List<Core.Utils.ILpSelectable> Objects { get; set; }

		public PlainSelectorMessage(string text, List<Core.Utils.ILpSelectable> objects, Action<int> action) : base(text, null)
		{
			Objects = objects;
			SetNegativeButton(Texts.I18N.CANCEL, null);
			SetPositiveButton(Texts.I18N.NEXT, () =>
			{
				// The frontend returns the chosen title, not an id, so it is matched back by
				// title. The first item with an equal title wins, and -1 is passed if none
				// matches. Example: titles A, B, A with ids 1, 2, 3 and answer A gives 1.
				string answer = (GetFrontendMessage() as IMessageSelectAnswer).GetSelectorAnswer();
				int selectorAnswerId = -1;
				foreach (var selectableItem in Objects.Where<Core.Utils.ILpSelectable>((obj) => obj.GetTitle() == answer))
				{
					selectorAnswerId = selectableItem.GetId();
					break;
				}
				action(selectorAnswerId);
			});
		}

		public int SelectedId { get; set; } = 0;

		/// <summary>
		/// Asks the frontend for a selection view bound to this message.
		/// </summary>
		public override IMessage InitFrontendMessage()
		{
			return LpBackend.Instance.Frontend.CreateMessageWithSelection(this);
		}
	}

	/// <summary>
	/// Selectable item whose id is the index given to the constructor and whose title is the given
	/// value.
	/// </summary>
	public class PlainSelectorOption : Core.Utils.ILpSelectable
	{
		int Id;
		string Value;

		public PlainSelectorOption(int index, string value)
		{
			Value = value;
			Id = index;
		}

        public int GetId()
        {
			return Id;
        }

        public string GetTitle()
        {
			return Value;
        }
    }

	/// <summary>
	/// Base for messages delivered from the server. The enum records the kind, display is limited
	/// to the main and section screens, and a plain OK button is set that subclasses may replace.
	/// </summary>
	[Serializable]
	public abstract class ServerMessage : Message
	{
		/// <summary>
		/// Values count up from TextOnly = 0, so LeaveFeedback is 6; reordering the members changes
		/// these numbers.
		/// </summary>
		public enum ServerMessageTypes
		{
			TextOnly = 0,
			TextWithPoints,
			TextWithCard,
			OpenUrl,
			MakeCall,
			PointsOnly,
			LeaveFeedback
		}

		public readonly ServerMessageTypes Type;

		protected ServerMessage(ServerMessageTypes type, string text, long expirationTimestamp, string header = null, long id = -1) : base(text, header, id, expirationTimestamp)
		{
			Type = type;
			SetExtraConditionsToCheckIfMessageCanBeShown(Message.CreateScreenCondition(UI.ApplicationScreenType.MainScreen, UI.ApplicationScreenType.SectionScreen));
			SetPositiveButton(Texts.I18N.OK, null);
		}
	}

	[Serializable]
	public class TextWithPointsMessage : ServerMessage
	{
		public readonly int Points;
		public readonly string PointsString;

		/// <summary>
		/// Points priority; OK refreshes the main screen.
		/// </summary>
		public TextWithPointsMessage(int points, string pointsString, string text, long expirationTimestamp) : base(ServerMessageTypes.TextWithPoints, text, expirationTimestamp)
		{
			Points = points;
			PointsString = pointsString;
			Priority = Priorities.Points;
			SetPositiveButton(Texts.I18N.OK, () => LpBackend.Instance.Frontend.UpdateMainScreen());
		}

		public override IMessage InitFrontendMessage()
		{
			return LpBackend.Instance.Frontend.CreatePointsWithTextMessage(this);
		}
	}

	[Serializable]
	public class TextOnlyMessage : ServerMessage
	{
		/// <summary>
		/// Keeps the base OK button and screen condition, and does not override
		/// InitFrontendMessage.
		/// </summary>
		public TextOnlyMessage(string text, long expirationTimestamp) : base(ServerMessageTypes.TextOnly, text, expirationTimestamp)
		{
		}
	}

	[Serializable]
	public class OpenUrlMessage : ServerMessage
	{
		public readonly string Url;
		public readonly string ButtonText;

		public OpenUrlMessage(string url, string text, string buttonText, long expirationTimestamp) : base(ServerMessageTypes.OpenUrl, text, expirationTimestamp)
		{
			Url = url;
			// Blank or whitespace button text falls back to the GO text, and ButtonText stores the
			// text actually used.
			if (string.IsNullOrWhiteSpace(buttonText))
				buttonText = Texts.I18N.GO;
			ButtonText = buttonText;
			SetPositiveButton(buttonText, () => LpBackend.Instance.OpenUrl(url, true));
			SetNegativeButton(Texts.I18N.CANCEL, null);
		}
	}

	[Serializable]
	public class MakeCallMessage : ServerMessage
	{
		public readonly string Phone;

		/// <summary>
		/// Call dials the stored phone through the frontend; Cancel has no action.
		/// </summary>
		public MakeCallMessage(string phone, string text, long expirationTimestamp) : base(ServerMessageTypes.MakeCall, text, expirationTimestamp)
		{
			Phone = phone;
			SetPositiveButton(Texts.I18N.CALL, () => LpBackend.Instance.Frontend.MakeCall(phone));
			SetNegativeButton(Texts.I18N.CANCEL, null);
		}
	}

	[Serializable]
	public class TextWithCardMessage : ServerMessage
	{
		public readonly int CardId;

		public TextWithCardMessage(int cardId, string text, long expirationTimestamp) : base(ServerMessageTypes.TextWithCard, text, expirationTimestamp)
		{
			CardId = cardId;
			SetPositiveButton(Texts.I18N.MORE_INFO, () =>
			{
				var card = Engine.Instance.Content.GetCard(cardId);
				// The analytics event fires before the lookup, so it is recorded even when the
				// card id is not in the content model. A missing card is only logged as a warning.
				Engine.Instance.Analytics.GoogleAnalytics.OPEN_CARD_FROM_PUSH_NOTIFICATION(cardId);
				if (card == null)
					Logger.LpLogger.LOG_W("Cannot find card from message in model: " + cardId);
				else
					card.OnClicked();
			});
			SetNegativeButton(Texts.I18N.CLOSE, null);
		}

		public override IMessage InitFrontendMessage()
		{
			return LpBackend.Instance.Frontend.CreateTextWithCardMessage(this);
		}
	}

	[Serializable]
	public class LeaveFeedbackMessage : ServerMessage
	{
		/// <summary>
		/// Feedback type, coupon id and order id are fixed at construction, while the outlet and
		/// view flags remain writable.
		/// </summary>
		public readonly Core.Model.FeedbackType FeedbackType;
		public readonly int ClientCouponId;
		public readonly int OrderId;
		public int LastOutletId;
		public bool IsFullView;
		public bool NeedToShowOutletsButtonFeedback;

		public LeaveFeedbackMessage(Model.FeedbackType feedbackType, int ccid, int orderId, int lastOutletId, bool isFullView, string text, long expirationTimestamp, bool needToShowOutletsButtonFeedback) : base(ServerMessageTypes.LeaveFeedback, text, expirationTimestamp)
		{
			ClientCouponId = ccid;
			OrderId = orderId;
			FeedbackType = feedbackType;
			LastOutletId = lastOutletId;
			IsFullView = isFullView;
			NeedToShowOutletsButtonFeedback = needToShowOutletsButtonFeedback;
			// Done reports the typed comment, rating and selected outlet, then switches to the
			// main screen.
			SetPositiveButton(Texts.I18N.DONE, () =>
			{
				// Both buttons save content, whichever button is tapped; the answer itself goes to
				// the feedback module.
				var messageComment = (GetFrontendMessage() as IMessageWithStarsAndTextField).GetTextFieldAnswer();
				var rating = (GetFrontendMessage() as IMessageWithStarsAndTextField).GetRatingNumber();
				var outletId = (GetFrontendMessage() as IMessageWithStarsAndTextField).GetSelectedOutletId();
				LpBackend.Instance.OnClickedSubmitButtonOnFeedbackMessagebox(messageComment, rating, feedbackType, ccid, orderId, outletId);
				LpBackend.Instance.Frontend.ShowMainScreen();
				Engine.Instance.Content.Save();
			});
			SetNegativeButton(Texts.I18N.LATER, () =>
			{
				Engine.Instance.Content.Save();
				var rating = (GetFrontendMessage() as IMessageWithStarsAndTextField).GetRatingNumber();
				// Uses the constructor's lastOutletId captured by the lambda, not the LastOutletId
				// field, so later changes to that field do not reach this report.
				LpBackend.Instance.OnClickedLateButtonOnFeedbackMessage(rating, ccid, feedbackType, text, orderId, lastOutletId);
			});
		}

		public override IMessage InitFrontendMessage()
		{
			return LpBackend.Instance.Frontend.CreateLeaveFeedbackMessage(this);
		}
	}

	public class TieredLoyaltyMessage : Messages.Message
	{
		/// <summary>
		/// Passes the level name and the tiered-loyalty text to the base. Force priority is set,
		/// and OK refreshes the main screen.
		/// </summary>
		public TieredLoyaltyMessage(string levelName) : base(levelName, Texts.I18N.TIERED_LOYALTY_MESSAGE)
		{
			Priority = Priorities.Force;
			SetPositiveButton(Texts.I18N.OK, () => LpBackend.Instance.Frontend.UpdateMainScreen());
		}

		public override IMessage InitFrontendMessage()
		{
			return LpBackend.Instance.Frontend.CreateTieredLoyaltyMessage(this);
		}
	}
}
