/*
 * Bridges the platform frontend and the core engine. Initialize creates the single instance,
 * initializes Engine and registers the modules the frontend supplies; until it runs, Instance is
 * null. Start then runs the engine start on a background task. Many properties forward to
 * Engine.Instance or to module singletons, and several of them turn null into empty values. UI and
 * lifecycle events record analytics, update and save module models, start syncs and call back into
 * Frontend. The legal-document flows share the message center's IsMessageShowing flag, and
 * GetCardsForCustomMainScreen sets IsTransparentToolbar while it builds the main screen.
 */
using System;

using System.Linq;

using System.Collections.Generic;

using SyveTor.Core.Texts;

using SyveTor.Core.Utils;

using SyveTor.Backend.UI;

using SyveTor.Content.Model;

using SyveTor.Feedback.Model;

using SyveTor.Images.Model;

using SyveTor.Maps.Model;

using SyveTor.OpenUrl.Model;

using SyveTor.Partner.Model;

using SyveTor.Surveys.Model;

using SyveTor.User.Model;

using SyveTor.Core.Tasks;

using SyveTor.Core.Model;

using SyveTor.Core.Cache;

using SyveTor.Core.Logger;

using SyveTor.Core.Modules;

using SyveTor.Core.Analytics;

using SyveTor.Core.Messages;

using SyveTor.Core.UI;

using SyveTor.Backend;

using SyveTor.Cities;

using SyveTor.Cities.Model;

using SyveTor.Content.Actions;

using SyveTor.Content.Model.Customization;

using SyveTor.Feedback;

using SyveTor.Feedback.Model;

using SyveTor.InviteFriend;

using SyveTor.Languages;

using SyveTor.Languages.Model;

using SyveTor.Legal;

using SyveTor.Legal.Model;

using SyveTor.Loyalty;

using SyveTor.PushNotifications;

using SyveTor.Surveys;

namespace SyveTor.Core
{
	public class LpBackend
	{
		private static LpBackend _instance;

		public static LpBackend Instance => _instance;

		public static void Initialize(ISyveTorCore core, IFrontend frontend)
		{
			try
			{
				// The instance is created before the engine is initialized, so Instance is already
				// set if a later step throws. Such a failure is only logged, which can leave the
				// engine partly set up.
				_instance = new LpBackend(frontend);
				Engine.Initialize(core);
				// The frontend's modules are copied to an array first and then added to the engine
				// in the order the frontend lists them.
				IModule[] array = frontend.InitModules().ToArray();
				foreach (IModule module in array)
				{
					Engine.Instance.AddModule(module);
				}
			}
			catch (Exception exception)
			{
				LpLogger.LOG_E("Cant initialize LpBackend", exception);
			}
		}

		public IFrontend Frontend
		{
			get;
		}

		private LpBackend(IFrontend frontend)
		{
			Frontend = frontend;
		}

		public bool Start()
		{
			// Start returns false without doing anything when the engine was never initialized.
			// Otherwise it returns true at once, before the engine start has finished.
			if (Engine.Instance.EngineState == EngineState.Uninitialized)
			{
				return false;
			}
			Frontend.ShowLoadingScreen();
			// The engine start runs on the thread pool, which keeps the caller free while the
			// loading screen is shown. APPLICATION_OPENED is only sent if Start did not throw, and
			// a failure is only logged.
			System.Threading.Tasks.Task.Run(delegate
			{
				try
				{
					Engine.Instance.Start();
					Engine.Instance.Analytics.APPLICATION_OPENED();
				}
				catch (Exception exception)
				{
					LpLogger.LOG_E("LpBackend Start()", exception);
				}
			});
			return true;
		}

		public Analytics.Analytics Analytics => Engine.Instance.Analytics;

		/// <summary>
		/// A partner without an application name gives an empty string rather than null.
		/// </summary>
		public string ApplicationName => Engine.Instance.Partner.ApplicationName ?? "";

		public int PublicId => Engine.Instance.Credentials.PublicId;

		public string DeviceToken => PushNotificationsModule.Instance.DeviceToken;

		public int PartnerId => Engine.Instance.Configuration.PartnerId;

		public bool IsSubscribedToPush => PushNotificationsModule.Instance.Enabled;

		public bool IsSubscribedToGeofencing
		{
			get
			{
				return Engine.Instance.GeofencingModule.Enabled;
			}
			set
			{
				Engine.Instance.GeofencingModule.SetEnable(value);
			}
		}

		/// <summary>
		/// Returns 0 instead of throwing when there is no loyalty module.
		/// </summary>
		public int Points
		{
			get
			{
				if (LoyaltyModule.Instance == null)
				{
					return 0;
				}
				return LoyaltyModule.Instance.GetPointsAmount();
			}
		}

		public IList<Account> LinkedAccounts => Engine.Instance.User.LinkedAccounts;

		public bool IsAppHidden { get; private set; }

		/// <summary>
		/// Each access builds a new list holding only the outlets that are not hidden on the map. A
		/// null partner list gives an empty list.
		/// </summary>
		public List<Outlet> Outlets
		{
			get
			{
				IList<Outlet> list = Engine.Instance.Partner.Outlets;
				if (list == null)
				{
					return new List<Outlet>();
				}
				return list.Where((Outlet o) => !o.IsHiddenOnMap).ToList();
			}
		}

		/// <summary>
		/// A missing contacts list gives a new empty list, and that list is not stored on the
		/// partner.
		/// </summary>
		public List<PartnerContact> PartnerContacts => Engine.Instance.Partner.Contacts ?? new List<PartnerContact>();

		public string CurrencyString
		{
			get
			{
				// The partner's format is filled with an empty value, so only its fixed text is
				// left. For example, a format of "{0} $" gives " $", and an empty format gives "".
				if (string.IsNullOrEmpty(Engine.Instance.Partner.CurrencyFormat))
				{
					return "";
				}
				return string.Format(Engine.Instance.Partner.CurrencyFormat, "");
			}
		}

		public Phone PartnerPhone => Engine.Instance.Partner.Phone;

		public Site PartnerSite => Engine.Instance.Partner.Site;

		public string PhonePrefix => Engine.Instance.Partner.PhonePrefix;

		public string TextAboutPartner => Engine.Instance.Partner.TextAboutPartner;

		public LPImage PartnerImage => Engine.Instance.Partner.Image;

		public string EulaText => I18N.AppEula;

		public int MinimalFeedbackAfterBCRatingWithoutComment
		{
			get
			{
				// Partner 925 needs a rating of 5; every other partner needs 4.
				if (PartnerId != 925)
				{
					return 4;
				}
				return 5;
			}
		}

		public FeedbackRecord CurrentFeedbackMessage => FeedbackModule.Instance?.FeedbackRemainder;

		public string InviteFriendPromoCode => InviteFriendModule.Instance.InviteFriendPromoCode;

		public string ServerUrl => Engine.Instance.Configuration.Server.UrlGet;

		public string VerificationCodePattern => "0000";

		/// <summary>
		/// The time of the last sync attempt is shown as day.month.year, then four spaces, then the
		/// 24-hour time with seconds.
		/// </summary>
		public string LastSyncTimestamp => Engine.Instance.LastSyncTryDateTime.ToString("dd.MM.yyyy") + "    " + Engine.Instance.LastSyncTryDateTime.ToString("HH:mm:ss");

		public Card GetCard(int id)
		{
			return Engine.Instance.Content.GetCard(id);
		}

		public Section GetSection(int sectionId)
		{
			// When several sections share the id, the first one wins. A missing id is logged as a
			// warning and gives null.
			Section section = Engine.Instance.Content.Sections.FirstOrDefault((Section s) => s.Id == sectionId);
			if (section == null)
			{
				LpLogger.LOG_W("No section " + sectionId + " in model");
				return null;
			}
			return section;
		}

		/// <summary>
		/// An unknown id is only logged. A known card's OnClicked runs on the thread pool, not on
		/// the caller's thread.
		/// </summary>
		public void OnClickedCard(int cardId)
		{
			Card card = GetCard(cardId);
			if (card == null)
			{
				LpLogger.LOG_W("Card was clicked but is not found in model: " + cardId);
				return;
			}
			LpLogger.LOG_I("Card was clicked: " + card);
			if (card is Card card2)
			{
				System.Threading.Tasks.Task.Run(delegate
				{
					card2.OnClicked();
				});
			}
		}

		public bool IsFeatureActive(string feature)
		{
			return Engine.Instance.IsFeatureActive(feature);
		}

		public void OnClickedClearCacheOnDebugScreen()
		{
			Engine.Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "CLEAR_CACHE");
			// The last client id is removed before the engine cache is cleared and the app restarts.
			BackendModule.Instance.DeleteClientIdFromKeychain();
			Engine.Instance.DeleteAll();
			BackendModule.Instance.Restart();
		}

		/// <summary>
		/// The first outlets card among all cards, or null when there is none.
		/// </summary>
		public OutletsCard PosOnMapCard => (OutletsCard)Engine.Instance.Content.GetAllCards().FirstOrDefault((Card card) => card is OutletsCard);

		public IList<ILpCity> GetCities()
		{
			return CitiesModule.Instance.CitiesObjects;
		}

		public IList<Language> GetLanguages()
		{
			return LanguagesModule.Instance.Languages;
		}

		public string TextAboutApp
		{
			get
			{
				// For example, an about text "A" and an EULA "E" give "A<br/><br/>E", and an empty
				// about text gives just "E". An empty EULA leaves the about text as it is, even
				// when that text is null.
				string text = Engine.Instance.Partner.TextAboutApp;
				if (!string.IsNullOrEmpty(EulaText))
				{
					if (string.IsNullOrEmpty(Engine.Instance.Partner.TextAboutApp))
					{
						text = EulaText;
					}
					else
					{
						text = text + "<br/><br/>" + EulaText;
					}
				}
				return text;
			}
		}

		public bool IsLoggedIn(SocialNetworkType type)
		{
			// Logged in means the user has a linked account of that network. Any other network type,
			// Instagram included, counts as not logged in.
			return type switch
			{
				SocialNetworkType.Facebook => Engine.Instance.User.LinkedAccounts.Any((Account a) => a.Type == LpAuthorizationType.Facebook), 
				SocialNetworkType.Vk => Engine.Instance.User.LinkedAccounts.Any((Account a) => a.Type == LpAuthorizationType.Belmemex), 
				_ => false, 
			};
		}

		public async void OnClickedSendLogsOnDebugScreen()
		{
			Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "SEND_LOGS");
			Instance.Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			await LpLogger.Instance.SendLogsInPacksUntilDeletedOrFailedAsync(true);
			Instance.Frontend.HideLoadingIndicator();
		}

		public async void OnClickedDoSyncOnDebugScreen()
		{
			Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "DO_SYNC");
			Instance.Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			await Engine.Instance.SyncAsync(SyveTor.Core.Sync.SyncType.Default);
			Instance.Frontend.HideLoadingIndicator();
		}

		/// <summary>
		/// The partner and server are switched first (the platform keeps them and hands them to
		/// the engine on the next start), and then the caches tied to the old values are cleared.
		/// </summary>
		public void OnClickedChangePersistenceFieldsOnDebugScreen(string server, int partnerId)
		{
			Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "CHANGE_PERSISTENCE_FIELDS");
			Engine.Instance.Core.SaveServerSettings(server, partnerId);
			BackendModule.Instance.DeleteClientIdFromKeychain();
			OnClickedClearCacheOnDebugScreen();
		}

		public void OnClickedSection(int sectionId)
		{
			Section section = GetSection(sectionId);
			if (section == null)
			{
				LpLogger.LOG_E("On clicked MoreButton on section " + sectionId + " but cant find section in model");
				return;
			}
			// A parent section styled as a big slideshow that has cards does not open a section
			// screen. Its first card's OnClicked runs at once, on the caller's thread. Every other
			// section opens its own section screen.
			if (section is ParentSection parentSection && parentSection.ParentSectionCustomization != null && parentSection.ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.BigSlideshow && section.GetCards().Count > 0)
			{
				(section.GetCards()[0] as Card).OnClicked();
				return;
			}
			Frontend.ShowSectionScreen(new ShowSectionAction
			{
				Id = section.Id
			});
		}

		public void OnClickedChangePersonalInfo()
		{
			// Without the "show-pis-on-info-screen" feature, the click only logs a warning and no
			// screen opens.
			if (!IsFeatureActive("show-pis-on-info-screen"))
			{
				LpLogger.LOG_W("Edit profile button is showing without feature");
			}
			else
			{
				Engine.Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.InfoScreen, "", new AnalyticsOption(AnalyticsOption.ButtonText, I18N.EDIT_PROFILE));
				Frontend.ShowUserProfileScreen();
			}
		}

		/// <summary>
		/// Builds a section screen: a header, then the description when it is not blank, then one
		/// element per card.
		/// </summary>
		public List<IMainScreenElement> GetSectionCards(int sectionId)
		{
			Section section = Engine.Instance.Content?.Sections?.FirstOrDefault((Section s) => s.Id == sectionId);
			// An unknown section sends the user to the main screen and returns an empty list.
			if (section == null)
			{
				LpLogger.LOG_W($"Can't find cards for section: {sectionId}, open Main Screen");
				Frontend.ShowMainScreen();
				return new List<IMainScreenElement>();
			}
			List<IMainScreenElement> list = new List<IMainScreenElement>();
			// A child section that shows a header gets the header with its own color. One that
			// shows no header but also no image inside still gets a header without a color. One
			// with an image inside and no header gets none. Every other kind of section gets a
			// header without a color.
			if (section is ChildSection childSection)
			{
				if (childSection.ChildSectionCustomization.NeedToShowHeader)
				{
					list.Add(new BigHeaderElement(section.HeaderText, childSection.ChildSectionCustomization.HeaderColor));
				}
				else if (!childSection.ChildSectionCustomization.NeedToShowImageInside)
				{
					list.Add(new BigHeaderElement(section.HeaderText, null));
				}
			}
			else
			{
				list.Add(new BigHeaderElement(section.HeaderText, null));
			}
			if (!string.IsNullOrWhiteSpace(section.Description))
			{
				list.Add(new SimpleTextElement(section.Description));
			}
			list.AddRange(section.GetCards().Select((Card card) => new CardElement(card)));
			return list;
		}

		public void OnClickedChangePushSubscriptionStatusButtonOnInfoScreen(bool wantToBeSubscribed)
		{
			// The push module sets the change flag that tells the next sync to send the new
			// subscription state, saves, and starts the sync.
			PushNotificationsModule.Instance.SetEnabled(wantToBeSubscribed);
		}

		public void PushMessageReceivedWhileAppOpened(string message)
		{
			// A sync is started, and then every module runs its resuming tasks in engine order.
			Engine.Instance.Sync();
			foreach (IModule allModule in Engine.Instance.GetAllModules())
			{
				allModule.ExecuteResumingTasks();
			}
		}

		public void OnApplicationResumed()
		{
			// The hidden flag is cleared before the try, so it is reset even when the calls below
			// fail.
			IsAppHidden = false;
			try
			{
				if (Engine.Instance != null)
				{
					Engine.Instance.Analytics.APPLICATION_RESUMED();
					BackendModule.Instance.Controller?.OnApplicationResumed();
				}
			}
			catch (Exception ex)
			{
				LpLogger.LOG_E("OnApplicationResumed(): backend exception", ex);
			}
		}

		public void OnApplicationDeactivated()
		{
			if (Engine.Instance.Analytics != null)
			{
				Engine.Instance.Analytics.APPLICATION_PAUSED();
			}
			IsAppHidden = true;
		}

		public void OnMainScreenOpened()
		{
			try
			{
				// The steps run in a fixed order, and an exception at any step skips the rest and
				// is only logged.
				Frontend.HideLoadingIndicator();
				Engine.Instance.Core.CheckDeviceAutoStartSettings();
				Engine.Instance.Core.CheckGeofencePermission();
				Engine.Instance.MessageCenter.ShowNextMessage();
				Engine.Instance.Images.Download(BackendModule.Instance.GetMainScreenImages());
				IModule[] allModules = Engine.Instance.GetAllModules().ToArray();
				foreach (IModule module in allModules)
				{
					module.OnScreenOpened(ApplicationScreenType.MainScreen);
				}
				// At most one legal screen is shown per call, and an updated terms of use comes
				// before an updated privacy policy. IsMessageShowing is set to true before the
				// screen opens, and OnDisagreeWithEulaChecked sets it back to false.
				if (LegalModule.Instance.IsShouldShowTermOfUseUpdatedScreen())
				{
					Engine.Instance.MessageCenter.IsMessageShowing = true;
					EulaWasUpdatedAction parameters = new EulaWasUpdatedAction
					{
						EulaType = EulaType.TermsOfUse,
						Header = I18N.WE_HAVE_UPDATED_OUR_TERMS_OF_USE,
						Description = I18N.WE_HAVE_UPDATED_OUR_TERMS_OF_USE_DESC,
						ButtonText = I18N.READ
					};
					Frontend.ShowEulaWasUpdatedScreen(parameters);
				}
				else if (LegalModule.Instance.IsShouldShowPrivacyPolicyUpdateScreen())
				{
					Engine.Instance.MessageCenter.IsMessageShowing = true;
					EulaWasUpdatedAction parameters = new EulaWasUpdatedAction
					{
						EulaType = EulaType.PrivacyPolicy,
						Header = I18N.WE_HAVE_UPDATED_OUR_PRIVACY_POLICY,
						Description = I18N.WE_HAVE_UPDATED_OUR_PRIVACY_POLICY_DESC,
						ButtonText = I18N.READ
					};
					Frontend.ShowEulaWasUpdatedScreen(parameters);
				}
			}
			catch (Exception exception)
			{
				LpLogger.LOG_E("OnMainScreenOpened: Can't do backend functions at main screen", exception);
			}
		}

		public void OnClickedToReadEula(EulaType eulaType)
		{
			// Without a connection, only an OK message is shown and no document opens. Any type
			// other than PrivacyPolicy opens the terms-of-use URL.
			if (!Engine.Instance.ConnectivityService.CanConnect())
			{
				MessagesConstructor.CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
				return;
			}
			Frontend.OpenUpdatedEulaScreen(eulaType, (eulaType == EulaType.PrivacyPolicy) ? LegalModule.Instance.PrivacyPolicyUrl : LegalModule.Instance.TermsOfUseUrl);
		}

		public async System.Threading.Tasks.Task OnAgreeWithEulaChecked(EulaType type)
		{
			Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			// The acceptance is first stored locally and saved, and only then confirmed with the
			// server.
			if (type == EulaType.PrivacyPolicy)
			{
				LegalModule.Instance.Model.IsPrivacyPolicyWasAccepted = true;
			}
			if (type == EulaType.TermsOfUse)
			{
				LegalModule.Instance.Model.IsTermsOfUseWasAccepted = true;
			}
			LegalModule.Instance.Save();
			bool accepted = await LegalModule.Instance.ConfirmLegalDocument(ToDocumentType(type), agree: true);
			Frontend.HideLoadingIndicator();
			// When the server confirmation fails, the message's button calls this method again
			// with the same type. A retry therefore sets the local flags and confirms again.
			if (!accepted)
			{
				LpLogger.LOG_W("Can't accept legal document");
				MessagesConstructor.CreateOneButtonMessage(I18N.INET_REQUIRED_TO_CONTINUE, I18N.TRY_AGAIN, async delegate
				{
					await OnAgreeWithEulaChecked(type);
				});
			}
			else if (Engine.Instance.PersistenceFields.FirstContentTaskWasDone)
			{
				// After a successful confirmation, the main screen only opens once the first
				// content task has been done; otherwise nothing is shown from here.
				Frontend.ShowMainScreen();
			}
		}

		public bool OnDisagreeWithEulaChecked(EulaType type)
		{
			Engine.Instance.MessageCenter.IsMessageShowing = false;
			// When authorization was never done, no question is shown, and true is returned to the
			// caller. Otherwise an action sheet asks the user and false is returned. In that
			// sheet, the go-back choice does nothing and the delete choice calls
			// DeleteUserProfile.
			if (!Engine.Instance.PersistenceFields.AuthorizationWasDone)
			{
				return true;
			}
			if (type == EulaType.TermsOfUse)
			{
				MessagesConstructor.CreateActionSheetMessage(I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE_DESC, new List<BaseChooserMessageItem>
				{
					new BaseChooserMessageItem(I18N.NO_GO_BACK, delegate
					{
					}),
					new BaseChooserMessageItem(I18N.YES_DELETE_MY_ACCOUNT, delegate
					{
						DeleteUserProfile(type);
					})
				}, I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_TERMS_OF_USE);
			}
			else
			{
				MessagesConstructor.CreateActionSheetMessage(I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY_DESC, new List<BaseChooserMessageItem>
				{
					new BaseChooserMessageItem(I18N.NO_GO_BACK, delegate
					{
					}),
					new BaseChooserMessageItem(I18N.YES_DELETE_MY_ACCOUNT, delegate
					{
						DeleteUserProfile(type);
					})
				}, I18N.ARE_YOU_SURE_YOU_DONT_ACCEPT_PRIVACY_POLICY);
			}
			return false;
		}

		/// <summary>
		/// Clears the refused document's local flag and saves it, then sends the refusal to the
		/// server. It then deletes all engine data and exits the application. The result of the
		/// server call is not checked, and the loading indicator is not hidden because the
		/// application exits.
		/// </summary>
		private async void DeleteUserProfile(EulaType type)
		{
			if (type == EulaType.PrivacyPolicy)
			{
				LegalModule.Instance.Model.IsPrivacyPolicyWasAccepted = false;
			}
			if (type == EulaType.TermsOfUse)
			{
				LegalModule.Instance.Model.IsTermsOfUseWasAccepted = false;
			}
			LegalModule.Instance.Save();
			Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			await LegalModule.Instance.ConfirmLegalDocument(ToDocumentType(type), agree: false);
			Engine.Instance.DeleteAll();
			Engine.Instance.Core.ExitApplication();
		}

		/// <summary>
		/// The push module stores each push before reporting it, so it is kept even if the report
		/// fails.
		/// </summary>
		public static async void OnPushMessageArrived(string message)
		{
			await PushNotificationsModule.Instance.OnPushMessageArrived(message);
		}

		/// <summary>
		/// Passes every detail of the push on to the push module unchanged.
		/// </summary>
		public static async void OnDetailedPushMessageArrived(string message, string type, long pushId, long ttl, int cardId, string img)
		{
			await PushNotificationsModule.Instance.OnDetailedPushMessageArrived(message, type, pushId, ttl, cardId, img);
		}

		public OpenUrlCard GetSplitOrderCard()
		{
			try
			{
				// Returns the first shown OpenUrlCard, in GetAllCards order, that has a non-blank
				// SecureTokenType and a button whose ActionText contains "split". The match is
				// case-sensitive. Any exception during the search, for example a null Buttons
				// list, gives null.
				return Engine.Instance.Content.GetAllCards().Where((Card card) => card.State == Card.States.Shown && card is OpenUrlCard && !string.IsNullOrWhiteSpace((card as OpenUrlCard).SecureTokenType)).Where((Card card) => (card as OpenUrlCard).Buttons.Any((OpenUrlCard.Button item) => item.ActionText.Contains("split"))).Select((Card card) => card as OpenUrlCard)
					.FirstOrDefault();
			}
			catch
			{
				return null;
			}
		}

		public void OnApplicationClosed()
		{
			try
			{
				// The engine is stopped before the closing events are recorded. Only a
				// NullReferenceException is caught here; any other exception reaches the caller.
				Engine.Instance.Stop();
				if (Engine.Instance.Analytics != null)
				{
					Engine.Instance.Analytics.APPLICATION_CLOSED();
					Engine.Instance.Analytics.CurrentAnalyticsSession.EndSession();
				}
			}
			catch (NullReferenceException ex)
			{
				LpLogger.LOG_W("Cant complete OnApplicationClosed method", ex);
			}
		}

		public async void HandleFatalException(string exceptionObject, string unhandledExceptionEventArgs)
		{
			// Any exception text that contains "QuitException" is ignored. For every other one,
			// both strings are joined with a newline into one logged exception, and all logs are
			// then sent.
			if (!exceptionObject.Contains("QuitException"))
			{
				Exception exception = new Exception(exceptionObject + "\n" + unhandledExceptionEventArgs);
				LpLogger.LOG_E("== UNHANDLED EXCEPTION WAS CAUGHT ==", exception);
				await LpLogger.Instance.SendLogsInPacksUntilDeletedOrFailedAsync(true);
			}
		}

		public ILpCity GetCityByLocation(double locationLatitude, double locationLongitude)
		{
			// Returns whatever the cities module's district lookup finds for the coordinates.
			return CitiesModule.Instance.GetDistrictByLocation(locationLatitude, locationLongitude);
		}

		/// <summary>
		/// Set each time GetCardsForCustomMainScreen builds the main screen.
		/// </summary>
		public bool IsTransparentToolbar
		{
			get;
			private set;
		}

		/// <summary>
		/// Returns the first parent section whose customization is linked to the bottom, or null
		/// when there is none or there are no sections. GetCardsForCustomMainScreen takes this
		/// section out of its list.
		/// </summary>
		public ParentSection GetLinkedBottomSection()
		{
			if (Engine.Instance.Content?.Sections == null)
			{
				return null;
			}
			// A copy of the sections is searched, so changes made to them during the search do not
			// affect it.
			return new List<Section>(Engine.Instance.Content.Sections).FirstOrDefault((Section arg) => arg is ParentSection && ((ParentSection)arg).ParentSectionCustomization.IsLinkedToBottom) as ParentSection;
		}

		public List<IMainScreenElement> GetCardsForCustomMainScreen()
		{
			bool hasHeaderSection = false;
			lock (Engine.Instance.Content)
			{
				if (Engine.Instance.Content == null || BackendModule.Instance == null)
				{
					return new List<IMainScreenElement>();
				}
				// Only parent sections become elements; any other kind of section in the
				// main-screen list is skipped. The linked bottom section is removed when it is in
				// the list.
				List<Section> sections = new List<Section>(BackendModule.Instance.GetMainScreenSections());
				List<IMainScreenElement> elements = new List<IMainScreenElement>();
				int feedbackIndex = 0;
				ParentSection linkedBottomSection = GetLinkedBottomSection();
				if (linkedBottomSection != null)
				{
					sections.Remove(linkedBottomSection);
				}
				// A first section that shows only an image or only a big slideshow acts as the
				// header. The feedback reminder then goes after it, at index 1, and the toolbar
				// becomes transparent.
				if (sections.Count > 0 && sections[0] is ParentSection headerSection && (headerSection.ParentSectionCustomization.IsOnlyImageSection() || headerSection.ParentSectionCustomization.IsOnlyBigSlideshowSection()))
				{
					feedbackIndex = 1;
					hasHeaderSection = true;
				}
				foreach (Section item in sections)
				{
					if (item is ParentSection)
					{
						elements.Add(new ParentSectionElement((ParentSection)item));
					}
				}
				FeedbackRecord currentFeedbackMessage = CurrentFeedbackMessage;
				if (currentFeedbackMessage != null && FeedbackModule.Instance.ShouldShowFeedbackReminder)
				{
					// For example, sections [H, B, C] with H as the header give [H, F, B, C],
					// where F is the reminder.
					elements.Insert(feedbackIndex, new FeedbackMessageElement(currentFeedbackMessage.Rating, currentFeedbackMessage.Text));
					feedbackIndex++;
				}
				IModule module = Engine.Instance.GetModule(ModuleType.DigitalOrdering);
				int moduleCardsIndex = 0;
				// Without a header section, the main-screen image is put first, and module cards
				// go right after it at index 1. A reminder that was placed at index 0 therefore
				// moves behind both.
				if (!hasHeaderSection)
				{
					elements.Insert(0, new MainScreenImageElement());
					moduleCardsIndex = 1;
				}
				else if (module != null)
				{
					int doSectionId = module.GetSectionIdForSpecialCard();
					if (doSectionId != 0)
					{
						// With a header, the module's cards go right after the element of the
						// section the module names. The search runs after the reminder was
						// inserted, so its index already counts that reminder. A section id that
						// is not found gives -1 + 1 = 0, and Math.Max then raises this to 1, after
						// the header. For example, in [H, F, B, C], naming B gives index 3.
						moduleCardsIndex = elements.FindIndex((IMainScreenElement obj) => obj is ParentSectionElement { ParentSection: { Id: var id } } && id == doSectionId) + 1;
					}
					moduleCardsIndex = Math.Max(moduleCardsIndex, 1);
				}
				List<IMainScreenElement> moduleCards = module?.AddSpecificCardsOnMainScreen();
				if (moduleCards != null && moduleCards.Any())
				{
					elements.InsertRange(moduleCardsIndex, moduleCards);
				}
				IsTransparentToolbar = hasHeaderSection;
				return elements;
			}
		}

		/// <summary>
		/// The privacy policy is checked before the terms of use, and at most one screen opens.
		/// True means a screen was opened for this authorization.
		/// </summary>
		public bool NeedOpenEula(LpAuthorizationTypes authType)
		{
			if (LegalModule.Instance.IsShouldShowPrivacyPolicyScreen())
			{
				Frontend.OpenEulaScreenForAuth(EulaType.PrivacyPolicy, LegalModule.Instance.PrivacyPolicyUrl, authType);
				return true;
			}
			if (LegalModule.Instance.IsShouldShowTermOfUseScreen())
			{
				Frontend.OpenEulaScreenForAuth(EulaType.TermsOfUse, LegalModule.Instance.TermsOfUseUrl, authType);
				return true;
			}
			return false;
		}

		public bool NeedToShowLocationsOnInfoScren()
		{
			// This is true when at least one outlet is visible on the map. Each use of Outlets
			// rebuilds the filtered list.
			if (Outlets != null)
			{
				return Outlets.Count > 0;
			}
			return false;
		}

		public void OnClickedLocationsOnInfoScren()
		{
			Frontend.ShowMapScreen();
		}

		public List<IField> GetBioFields()
		{
			return Engine.Instance.User.GetPersonalBioFields();
		}

		public List<IField> GetSurveyFields()
		{
			return Engine.Instance.User.GetPersonalSurveyFields();
		}

		public bool ShowIncorrectAnswers(List<IField> fields)
		{
			// Returns true when some answers are missing, after scrolling to the first field with
			// an incorrect answer.
			if (!SurveysModule.Instance.CheckAllAnswersEntered(fields))
			{
				SurveysModule.Instance.Controller.ScrollToFirstFieldWithIncorrectAnswer(fields);
				return true;
			}
			return false;
		}

		public void OnClickedNextButtonOnProfileScreen(List<IField> fields)
		{
			// When answers are missing, a popup is shown and nothing is saved or sent.
			if (ShowIncorrectAnswers(fields))
			{
				Frontend.ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_ME_PLEASE);
				return;
			}
			// The personal info is marked for sending and a sync is started. The legal document is
			// then accepted and saved before the main screen opens.
			Engine.Instance.User.SetShouldSendPersonalInfo();
			Engine.Instance.Sync();
			LegalModule.Instance.AcceptLegalDocumentRus();
			LegalModule.Instance.Save();
			Frontend.ShowMainScreen();
		}

		public void ShowNextMessage()
		{
			// Does nothing when there is no engine or no message center.
			if (Engine.Instance?.MessageCenter != null)
			{
				Engine.Instance.MessageCenter.ShowNextMessage();
			}
		}

		public Message GetMessageById(long id)
		{
			return Engine.Instance.MessageCenter.GetMessageById(id);
		}

		/// <summary>
		/// A module that claims the URL handles it itself; otherwise the frontend opens it. The
		/// contact's group id is not needed to open its URL.
		/// </summary>
		public void OpenUrl(string url, bool openInFullBrowser, int cardId = -1, bool isSecured = false, string groupId = null)
		{
			// Any() stops at the first module that returns true, so the modules that come after it
			// are not asked.
			if (Engine.Instance.GetModules<IUrlOpenHandler>().Any((IUrlOpenHandler handler) => handler.OpenUrlHandle(url, openInFullBrowser)))
			{
				return;
			}
			Frontend.OpenUrl(url, openInFullBrowser, cardId, isSecured);
		}

		/// <summary>
		/// The in-app web view was left. After a group's page was opened to follow it, the likes
		/// module checks the follow.
		/// </summary>
		public void OnExitFromInternalWebView(InternalWebViewType type, bool isSecured, int cardId)
		{
			// The follow check runs on the thread pool. Any other web view type, or a card that
			// the likes module does not have, is ignored.
			if (type == InternalWebViewType.FollowGroupBelmemex && Likes.LikesModule.Instance?.GetCard(cardId) is Likes.Model.FollowVkCard card)
			{
				System.Threading.Tasks.Task.Run(() => Likes.LikesModule.Instance.Controller.CheckFollowing(card));
			}
		}

		/// <summary>
		/// The review page of each TripAdvisor card (the first page with a form its web view
		/// loaded); null once a review was posted there.
		/// </summary>
		private readonly Dictionary<int, string> _reviewPages = new Dictionary<int, string>();

		/// <summary>
		/// A page of a TripAdvisor card's web view was loaded (a document not loaded yet has no
		/// body). Another page after the review page answers the review posted there: it gives the
		/// card's success message, once.
		/// </summary>
		public void OnHtmlLoadedOnAddReviewTripadvisorScreen(string html, int cardId)
		{
			// Every load is recorded in analytics, including pages that have no body yet.
			Engine.Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.FollowTripadvisorScreen, "REVIEW_PAGE_LOADED " + cardId);
			if (!html.Contains("<body"))
			{
				return;
			}

			// Worked example: page P1 without a form is ignored, and page P2 with a form is
			// stored. Loading P2 again changes nothing. A different page P3 sets the entry to null
			// and shows the message, and any later pages find the null entry and do nothing.
			if (!_reviewPages.TryGetValue(cardId, out var reviewPage))
			{
				if (html.Contains("<form"))
				{
					_reviewPages[cardId] = html;
				}
			}
			else if (reviewPage != null && html != reviewPage && GetCard(cardId) is AddReviewTripadvisorCard card)
			{
				_reviewPages[cardId] = null;
				MessagesConstructor.CreateOkMessage(card.SuccessMessage);
			}
		}

		/// <summary>
		/// The guest signed in to a network to post an invite; only the analytics hear of it.
		/// </summary>
		public void OnClickedSocialNetworkButtonOnInviteFriendScreen(SocialNetworkType type, int cardId)
		{
			Engine.Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.InviteFriendScreen, type + " " + cardId);
		}

		/// <summary>
		/// The first module that handles the triggered card stops the search.
		/// </summary>
		public async void OnOpenUrlCardTriggered(int cardId, string url = null)
		{
			// Modules are awaited one at a time, in the engine's order.
			foreach (IModule module in Engine.Instance.GetAllModules())
			{
				if (await module.HandleOpenUrlCardTriggered(cardId, url))
				{
					return;
				}
			}
		}

		/// <summary>
		/// The answer is sent to the server with the next sync. Agreeing also opens the app's page
		/// in the market.
		/// </summary>
		public void OnAskToRateAppOnMarketMessageboxButtonPressed(Model.RateAppOnMarketAnswerType answer)
		{
			// The answer is carried over by name from one enum to the other. Enum.Parse throws
			// ArgumentException for a name that the feedback enum does not have.
			FeedbackModule.Instance.Model.RateAppOnMarketAnswer = (Feedback.Model.RateAppOnMarketAnswerType)Enum.Parse(typeof(Feedback.Model.RateAppOnMarketAnswerType), answer.ToString());
			FeedbackModule.Instance.Save();
			if (answer == Model.RateAppOnMarketAnswerType.Agree)
			{
				Frontend.OpenRateAppOnMarket(Engine.Instance.Partner.Model.ApplicationsMarketUrl);
			}
		}

		/// <summary>
		/// The rating is queued as a feedback record, which the next sync sends.
		/// </summary>
		public void OnClickedSubmitButtonOnFeedbackMessagebox(string comment, int rating, Model.FeedbackType type, int ccid, int orderId, int outletId)
		{
			// The record carries the comment and no text, and a sync is started right after
			// saving.
			FeedbackModule.Instance.Model.FeedbackRecords.Add(NewFeedbackRecord(rating, type, ccid, orderId, outletId, comment, null));
			FeedbackModule.Instance.Save();
			Engine.Instance.Sync();
		}

		/// <summary>
		/// Later keeps the rating as the reminder that the main screen shows.
		/// </summary>
		public void OnClickedLateButtonOnFeedbackMessage(int rating, int ccid, Model.FeedbackType type, string text, int orderId, int outletId)
		{
			// Any earlier reminder is replaced. The record carries the text and no comment, and no
			// sync is started.
			FeedbackModule.Instance.Model.FeedbackRemainder = NewFeedbackRecord(rating, type, ccid, orderId, outletId, null, text);
			FeedbackModule.Instance.Save();
		}

		private static FeedbackRecord NewFeedbackRecord(int rating, Model.FeedbackType type, int ccid, int orderId, int outletId, string comment, string text)
		{
			return new FeedbackRecord
			{
				Rating = rating,
				// None has no wire value, so it is sent as Default.
				Type = (type == Model.FeedbackType.Kitchen) ? Feedback.Model.FeedbackType.Kitchen : ((type == Model.FeedbackType.Service) ? Feedback.Model.FeedbackType.Service : Feedback.Model.FeedbackType.Default),
				ClientCouponId = ccid,
				OrderId = orderId,
				SalesOutletId = outletId,
				Comment = comment,
				Text = text
			};
		}

		private static DocumentType ToDocumentType(EulaType type)
		{
			// Every value other than PrivacyPolicy maps to TermsOfUse.
			return (type == EulaType.PrivacyPolicy) ? DocumentType.PrivacyPolicy : DocumentType.TermsOfUse;
		}

		public bool CheckEulaWithAnswers(List<IField> fields, bool confirmed)
		{
			// When the privacy policy checkbox is not shown, the policy counts as confirmed
			// whatever the user ticked.
			bool policyConfirmed = !LegalModule.Instance.IsShouldShowPrivacyPolicyCheckBox() || confirmed;
			// The legal controller stores and sends the answer and shows the error when it is
			// refused. Its result is the answer itself, so it is not awaited here.
			_ = LegalModule.Instance.Controller.CheckAcceptPrivacyPolicy(policyConfirmed);
			bool policyRefused = !policyConfirmed;
			// The non-short-circuit | always calls ShowIncorrectAnswers, so it scrolls to a
			// missing answer even when the policy was refused. For example, a shown checkbox left
			// unticked gives policyRefused true, the fields are still checked, and the result is
			// false. True is returned only when the policy is confirmed and all answers are
			// entered.
			if (policyRefused | Instance.ShowIncorrectAnswers(fields))
			{
				return false;
			}
			return true;
		}
	}
}
