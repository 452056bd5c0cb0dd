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

namespace SyveTor.Core
{
	/// <summary>
	/// Holds the single backend created by Initialize. It also exposes the points, partner data,
	/// screen building and UI event handling for the app.
	/// </summary>
	public class LpBackend
	{
		private static LpBackend _instance;

		public static LpBackend Instance => _instance;

		/// <summary>
		/// Builds the backend, initializes the engine and registers every module returned by the
		/// frontend. Any failure is only logged, so Instance can be set while the engine is still
		/// uninitialized or has only some modules.
		/// </summary>
		public static void Initialize(ISyveTorCore core, IFrontend frontend)
		{
			try
			{
				// The instance is assigned before Engine.Initialize, so Instance is non-null even
				// when the steps after it throw.
				_instance = new LpBackend(frontend);
				Engine.Initialize(core);
				IModule[] array = frontend.InitModules();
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
			// Start refuses to run until Engine.Initialize has succeeded. Callers get false and no
			// loading screen.
			if (Engine.Instance.EngineState == EngineState.Uninitialized)
			{
				return false;
			}
			Frontend.ShowLoadingScreen();
			// The engine starts on a background task, so true means the start was scheduled, not
			// that it finished. Start errors are only logged, and the loading screen stays up.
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

		public string ApplicationName => Engine.Instance.Partner.ApplicationName ?? "";

		public int PublicId => Engine.Instance.User.Id;

		public string DeviceToken => Engine.Instance.User.DeviceToken;

		public int PartnerId => Engine.Instance.PersistenceFields.PartnerId;

		public bool IsSubscribedToPush => Engine.Instance.User.SubscriptionToPush;

		public bool IsSubscribedToGeofencing
		{
			get
			{
				return Engine.Instance.GeofencingModule.Enabled;
			}
			set
			{
				Engine.Instance.GeofencingModule.Enabled = value;
			}
		}

		/// <summary>
		/// Returns 0 instead of throwing when no user is loaded yet.
		/// </summary>
		public int Points
		{
			get
			{
				if (Engine.Instance.User == null)
				{
					return 0;
				}
				return Engine.Instance.User.GetPointsAmount();
			}
		}

		public List<Account> LinkedAccounts => Engine.Instance.User.LinkedAccounts;

		public bool IsAppHidden { get; private set; }

		public List<Outlet> Outlets
		{
			get
			{
				// Partner outlets take priority. The map card's outlets are used only when the
				// partner has none.
				List<Outlet> list = Engine.Instance.Partner.Outlets;
				// Never returns null. It returns an empty list when neither source has outlets,
				// and outlets flagged hidden on map are always dropped.
				if (list == null)
				{
					return new List<Outlet>();
				}
				return list.Where((Outlet o) => !o.IsHiddenOnMap).ToList();
			}
		}

		public List<PartnerContact> PartnerContacts => Engine.Instance.Partner.PartnerContacts ?? new List<PartnerContact>();

		public string CurrencyString
		{
			get
			{
				// A missing format gives an empty string instead of a FormatException.
				if (string.IsNullOrEmpty(Engine.Instance.Partner.CurrencyFormat))
				{
					return "";
				}
				// The format is filled with an empty amount so only the currency text is left. For
				// example, "{0} pts" gives " pts".
				return string.Format(Engine.Instance.Partner.CurrencyFormat, "");
			}
		}

		public Phone PartnerPhone => Engine.Instance.Partner.PartnerPhone;

		public Site PartnerSite => Engine.Instance.Partner.PartnerSite;

		public string PhonePrefix => Engine.Instance.Partner.PhonePrefix;

		public string TextAboutPartner => Engine.Instance.Partner.TextAboutPartner;

		public LPImage PartnerImage => Engine.Instance.Partner.InfoScreenImage;

		public string EulaText => I18N.AppEula;

		public int MinimalFeedbackAfterBCRatingWithoutComment
		{
			get
			{
				// Partner 925 needs a rating of 5 to skip the comment, and every other partner
				// needs 4.
				if (PartnerId != 925)
				{
					return 4;
				}
				return 5;
			}
		}

		public FeedbackMessage CurrentFeedbackMessage => Engine.Instance.User.CurrentFeedbackMessage;

		public string InviteFriendPromoCode => Engine.Instance.User.PersonalPromocode;

		public string ServerUrl => Engine.Instance.PersistenceFields.ServerUrl;

		public string VerificationCodePattern => "0000";

		/// <summary>
		/// Date and time are joined by four spaces, in the form "dd.MM.yyyy    HH:mm:ss".
		/// </summary>
		public string LastSyncTimestamp => Engine.Instance.User.LastSyncTimestamp.ToString("dd.MM.yyyy") + "    " + Engine.Instance.User.LastSyncTimestamp.ToString("HH:mm:ss");

		public Card GetCard(int id)
		{
			return Engine.Instance.Content.GetCard(id);
		}

		public Section GetSection(int sectionId)
		{
			// A missing section is logged as a warning and returned as null. Callers must check
			// for it.
			Section section = Engine.Instance.Content.Sections.FirstOrDefault((Section s) => s.Id == sectionId);
			if (section == null)
			{
				LpLogger.LOG_W("No section " + sectionId + " in model");
				return null;
			}
			return section;
		}

		public void OnClickedCard(int cardId)
		{
			Card card = GetCard(cardId);
			if (card == null)
			{
				LpLogger.LOG_W("Card was clicked but is not found in model: " + cardId);
				return;
			}
			LpLogger.LOG_I("Card was clicked: " + card);
			// Only Card instances react to clicks. Their handler runs on a background task, so it
			// must not touch UI directly.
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
			return Engine.Instance.Partner.IsFeatureActive(feature);
		}

		public void OnClickedClearCacheOnDebugScreen()
		{
			Engine.Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "CLEAR_CACHE");
			// The last client id is removed before the engine cache is cleared.
			PersistenceCache.DeleteLastClientId();
			Engine.Instance.ClearCacheFromDebug();
		}

		/// <summary>
		/// The first outlets card among all cards, or null when there is none.
		/// </summary>
		public OutletsCard PosOnMapCard => (OutletsCard)Engine.Instance.Content.AllCards.FirstOrDefault((Card card) => card is OutletsCard);

		public IList<ILpSelectableCity> GetCities()
		{
			return Engine.Instance.Partner.GetCities();
		}

		public IList<ILpSelectable> GetLanguages()
		{
			return Engine.Instance.Partner.GetLanguages();
		}

		public string TextAboutApp
		{
			get
			{
				string text = Engine.Instance.Partner.TextAboutApp;
				// The EULA is appended to the about text. It is separated by two HTML line breaks,
				// or used alone when the about text is empty.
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
			// Any other network type counts as not logged in. A whitespace-only token also counts
			// as not logged in.
			return type switch
			{
				SocialNetworkType.Facebook => !string.IsNullOrWhiteSpace(Engine.Instance.User.FacebookAccessToken), 
				SocialNetworkType.Vk => !string.IsNullOrWhiteSpace(Engine.Instance.User.BelmemexAccessToken), 
				SocialNetworkType.Instagram => !string.IsNullOrWhiteSpace(Engine.Instance.User.InstagramAccessToken), 
				_ => false, 
			};
		}

		/// <summary>
		/// This is async void, so exceptions from the task are not observed by the caller. The
		/// indicator is hidden only after the logs have been sent.
		/// </summary>
		public async void OnClickedSendLogsOnDebugScreen()
		{
			Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "SEND_LOGS");
			Instance.Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			await new SendLogsTask(resetLogs: true).Execute();
			Instance.Frontend.HideLoadingIndicator();
		}

		public async void OnClickedDoSyncOnDebugScreen()
		{
			Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "DO_SYNC");
			Instance.Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			await Engine.Instance.ScheduleSyncSynchronous();
			Instance.Frontend.HideLoadingIndicator();
		}

		/// <summary>
		/// The partner and server are switched first, and then the caches tied to the old values
		/// are cleared.
		/// </summary>
		public void OnClickedChangePersistenceFieldsOnDebugScreen(string server, int partnerId)
		{
			Instance.Analytics.BUTTON_PRESSED(ApplicationScreenType.DebugScreen, "CHANGE_PERSISTENCE_FIELDS");
			Engine.Instance.PersistenceFields.PartnerId = partnerId;
			Engine.Instance.PersistenceFields.ServerUrl = server;
			PersistenceCache.DeleteLastClientId();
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
			// A big-slideshow parent section with at least one card does not open a section
			// screen. Its first card's click action runs instead.
			if (section is ParentSection parentSection && parentSection.ParentSectionCustomization != null && parentSection.ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.BigSlideshow && section.GetCards().Count > 0)
			{
				(section.GetCards()[0] as Card).OnClicked();
				return;
			}
			Frontend.ShowSectionScreen(new ShowSectionAction
			{
				Section = section
			});
		}

		public void OnClickedChangePersonalInfo()
		{
			// Without this feature the button only logs a warning and opens nothing.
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

		public List<IMainScreenElement> GetSectionCards(int sectionId)
		{
			Section section = Engine.Instance.Content?.Sections?.FirstOrDefault((Section s) => s.Id == sectionId);
			// An unknown section sends the user back to the main screen and returns an empty list.
			if (section == null)
			{
				LpLogger.LOG_W($"Can't find cards for section: {sectionId}, open Main Screen");
				Frontend.ShowMainScreen();
				return new List<IMainScreenElement>();
			}
			List<IMainScreenElement> list = new List<IMainScreenElement>();
			// A child section gets a colored header when it asks for one. It gets a plain header
			// only when it has no image inside. Other sections always get a plain header.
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
			// The description is added only when it has visible text. It goes between the header
			// and the cards.
			if (!string.IsNullOrWhiteSpace(section.Description))
			{
				list.Add(new SimpleTextElement(section.Description));
			}
			list.AddRange(section.GetCards());
			return list;
		}

		public void OnClickedChangePushSubscriptionStatusButtonOnInfoScreen(bool wantToBeSubscribed)
		{
			// The change flag tells the next sync to send the new subscription state. Content is
			// saved before the sync is scheduled.
			Engine.Instance.User.SubscriptionToPush = wantToBeSubscribed;
			Engine.Instance.User.IsSubscriptionToPushChanged = true;
			Engine.Instance.Content.Save();
			Engine.Instance.ScheduleSync();
		}

		/// <summary>
		/// The message text is not used. A push while the app is open only triggers a sync and each
		/// module's resuming tasks.
		/// </summary>
		public void PushMessageReceivedWhileAppOpened(string message)
		{
			Engine.Instance.ScheduleSync();
			foreach (IModule allModule in Engine.Instance.GetAllModules())
			{
				allModule.ExecuteResumingTasks();
			}
		}

		public void OnApplicationResumed()
		{
			IsAppHidden = false;
			try
			{
				// Resume can run before initialization, so a missing engine is skipped and other
				// errors are only logged.
				if (Engine.Instance != null)
				{
					Engine.Instance.Analytics.APPLICATION_RESUMED();
					Engine.Instance.Resume();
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
				Frontend.HideLoadingIndicator();
				Engine.Instance.Core.CheckDeviceAutoStartSettings();
				Engine.Instance.Core.CheckGeofencePermission();
				Engine.Instance.MessageCenter.ShowNextMessage();
				Engine.Instance.Images.DownloadMainScreenImages();
				IModule[] allModules = Engine.Instance.GetAllModules();
				foreach (IModule module in allModules)
				{
					module.OnScreenOpened(ApplicationScreenType.MainScreen);
				}
				// Terms of use are checked before the privacy policy, and at most one update
				// screen is shown per opening. IsMessageShowing is set before the screen appears,
				// so the message center holds back its own messages.
				if (Engine.Instance.Partner.Legal.IsShouldShowTermOfUseUpdatedScreen())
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
				else if (Engine.Instance.Partner.Legal.IsShouldShowPrivacyPolicyUpdateScreen())
				{
					Engine.Instance.MessageCenter.IsMessageShowing = true;
					EulaWasUpdatedAction parameters2 = new EulaWasUpdatedAction
					{
						EulaType = EulaType.PrivacyPolicy,
						Header = I18N.WE_HAVE_UPDATED_OUR_PRIVACY_POLICY,
						Description = I18N.WE_HAVE_UPDATED_OUR_PRIVACY_POLICY_DESC,
						ButtonText = I18N.READ
					};
					Frontend.ShowEulaWasUpdatedScreen(parameters2);
				}
			}
			catch (Exception exception)
			{
				LpLogger.LOG_E("OnMainScreenOpened: Can't do backend functions at main screen", exception);
			}
		}

		public void OnClickedToReadEula(EulaType eulaType)
		{
			// Offline, the user gets a message and the document screen is not opened.
			if (!Engine.Instance.IsNetworkReachable())
			{
				MessagesConstructor.CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE);
				return;
			}
			Frontend.OpenUpdatedEulaScreen(eulaType, (eulaType == EulaType.PrivacyPolicy) ? Engine.Instance.Partner.Legal.PrivacyPolicyUrl : Engine.Instance.Partner.Legal.TermsOfUseUrl);
		}

		/// <summary>
		/// The acceptance flag is saved locally before the server call. A failed call shows a retry
		/// button that repeats the whole method, and any nonzero Result counts as a failure.
		/// </summary>
		public async System.Threading.Tasks.Task OnAgreeWithEulaChecked(EulaType type)
		{
			Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			if (type == EulaType.PrivacyPolicy)
			{
				Engine.Instance.User.IsPrivacyPolicyWasAccepted = true;
			}
			if (type == EulaType.TermsOfUse)
			{
				Engine.Instance.User.IsTermsOfUseWasAccepted = true;
			}
			Engine.Instance.User.Save();
			LpTaskResult result = await new SyveTor.Core.Api.AcceptLegalDocumentTask().Execute();
			Frontend.HideLoadingIndicator();
			if (result.Result != 0)
			{
				LpLogger.LOG_W("Can't accept legal document");
				MessagesConstructor.CreateOneButtonMessage(I18N.INET_REQUIRED_TO_CONTINUE, I18N.TRY_AGAIN, async delegate
				{
					await OnAgreeWithEulaChecked(type);
				});
			}
			else if (Engine.Instance.PersistenceFields.FirstContentTaskWasDone)
			{
				Frontend.ShowMainScreen();
			}
		}

		/// <summary>
		/// Returns true when the user is not authorized, so no confirmation is shown and the caller
		/// handles the refusal. Otherwise a confirmation sheet is shown and false is returned.
		/// </summary>
		public bool OnDisagreeWithEulaChecked(EulaType type)
		{
			Engine.Instance.MessageCenter.IsMessageShowing = false;
			if (!Engine.Instance.IsUserAuthorized())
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
		/// The order matters here. The refusal is saved and sent to the server before the cache is
		/// wiped and the app exits, so the server learns of it first. The result of the server call
		/// is not checked.
		/// </summary>
		private async void DeleteUserProfile(EulaType type)
		{
			if (type == EulaType.PrivacyPolicy)
			{
				Engine.Instance.User.IsPrivacyPolicyWasAccepted = false;
			}
			if (type == EulaType.TermsOfUse)
			{
				Engine.Instance.User.IsTermsOfUseWasAccepted = false;
			}
			Engine.Instance.User.Save();
			Frontend.ShowLoadingIndicator(I18N.PLEASE_WAIT);
			await new SyveTor.Core.Api.AcceptLegalDocumentTask().Execute();
			Engine.Instance.HardClearCache(isCalledFromEula: false);
			Engine.Instance.Core.ExitApplication();
		}

		/// <summary>
		/// Each push is cached before its task runs, so it is kept even if the task fails.
		/// </summary>
		public static async void OnPushMessageArrived(string message)
		{
			LpPushMessage push = new LpPushMessage(message);
			PushCache.Save(push);
			await new PushMessageArrivedTask(push).Execute();
		}

		public static async void OnDetailedPushMessageArrived(string message, string type, long pushId, long ttl, int cardId, string img)
		{
			LpPushMessage push = new LpPushMessage(message, type, pushId, ttl, cardId, img);
			PushCache.Save(push);
			await new PushMessageArrivedTask(push).Execute();
		}

		public OpenUrlCard GetSplitOrderCard()
		{
			try
			{
				// Picks the first shown URL card that has a secure token type and a button whose
				// action text contains "split". Any exception gives null.
				return Engine.Instance.Content.AllShownCards.Where((Card card) => card is OpenUrlCard && !string.IsNullOrWhiteSpace((card as OpenUrlCard).SecureTokenType)).Where((Card card) => (card as OpenUrlCard).Buttons.Any((ButtonItem item) => item.ActionText.Contains("split"))).Select((Card card) => card as OpenUrlCard)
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
				// The engine is stopped before the close event and the end of the session are
				// recorded. Only null references are caught here.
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
			// Exceptions whose text names QuitException are ignored. All others are logged and the
			// logs are sent.
			if (!exceptionObject.Contains("QuitException"))
			{
				Exception exception = new Exception(exceptionObject + "\n" + unhandledExceptionEventArgs);
				LpLogger.LOG_E("== UNHANDLED EXCEPTION WAS CAUGHT ==", exception);
				await new SendLogsTask(resetLogs: true).Execute();
			}
		}

		public ILpSelectableCity GetCityByLocation(double locationLatitude, double locationLongitude)
		{
			return Engine.Instance.Partner.GetDisctrictByLocation(locationLatitude, locationLongitude);
		}

		public bool IsTransparentToolbar
		{
			get
			{
				return Engine.Instance.Content.IsTransparentToolbar;
			}
			private set
			{
				Engine.Instance.Content.IsTransparentToolbar = value;
			}
		}

		public ParentSection GetLinkedBottomSection()
		{
			if (Engine.Instance.Content.SortedSections == null)
			{
				return null;
			}
			// A copy of the sorted sections is searched, so changes made to them during the search
			// do not affect it.
			return new List<Section>(Engine.Instance.Content.SortedSections).FirstOrDefault((Section arg) => arg is ParentSection && ((ParentSection)arg).ParentSectionCustomization.IsLinkedToBottom) as ParentSection;
		}

		/// <summary>
		/// Builds the main screen list while holding the content lock. It holds parent sections,
		/// optionally a feedback card, and either a header image element or module cards.
		/// </summary>
		public List<IMainScreenElement> GetCardsForCustomMainScreen()
		{
			bool flag = false;
			lock (Engine.Instance.Content.LockObject)
			{
				if (Engine.Instance.Content == null || Engine.Instance.Content.SortedSections == null)
				{
					return new List<IMainScreenElement>();
				}
				List<Section> list = new List<Section>(Engine.Instance.Content.SortedSections);
				List<IMainScreenElement> list2 = new List<IMainScreenElement>();
				int num = 0;
				ParentSection parentSection = GetLinkedBottomSection();
				if (parentSection != null)
				{
					list.Remove(parentSection);
				}
				// When the first section is only an image or a big slideshow, it acts as the
				// header. The toolbar becomes transparent, and the feedback card goes right after
				// it at index 1 instead of 0.
				if (list.Count > 0 && list[0] is ParentSection parentSection2 && (parentSection2.IsOnlyImageSection() || parentSection2.IsOnlyBigSlideshowSection()))
				{
					num = 1;
					flag = true;
				}
				foreach (Section item in list)
				{
					if (item is ParentSection)
					{
						list2.Add(item);
					}
				}
				FeedbackMessage currentFeedbackMessage = Engine.Instance.User.CurrentFeedbackMessage;
				if (currentFeedbackMessage != null && currentFeedbackMessage.NeedToShow())
				{
					list2.Insert(num, new FeedbackMessageCard(currentFeedbackMessage.CurrentRating, currentFeedbackMessage.Message));
					num++;
				}
				IModule module = Engine.Instance.GetModule(ModuleType.DigitalOrdering);
				int num2 = 0;
				// With no header section, a generic image element goes at index 0, and module
				// cards follow it at index 1.
				if (!flag)
				{
					list2.Insert(0, new MainScreenImageElement());
					num2 = 1;
				}
				else if (module != null)
				{
					int doSectionId = module.GetSectionIdForSpecialCard();
					if (doSectionId != 0)
					{
						// Module cards go right after the module's own section. For example, if
						// that section is at index 3, the cards go at 4. A missing section gives
						// FindIndex -1 + 1 = 0, which is raised to 1 so the header section stays
						// first.
						num2 = list2.FindIndex((IMainScreenElement obj) => obj is ParentSection { Id: var id } && id == doSectionId) + 1;
					}
					num2 = Math.Max(num2, 1);
				}
				List<IMainScreenElement> list3 = module?.AddSpecificCardsOnMainScreen();
				if (list3 != null && list3.Any())
				{
					list2.InsertRange(num2, list3);
				}
				IsTransparentToolbar = flag;
				return list2;
			}
		}

		public bool NeedOpenEula(LpAuthorizationTypes authType)
		{
			// The privacy policy is checked before the terms of use, and only one screen opens per
			// call.
			if (Engine.Instance.Partner.Legal.IsShouldShowPrivacyPolicyScreen())
			{
				Frontend.OpenEulaScreenForAuth(EulaType.PrivacyPolicy, Engine.Instance.Partner.Legal.PrivacyPolicyUrl, authType);
				return true;
			}
			if (Engine.Instance.Partner.Legal.IsShouldShowTermOfUseScreen())
			{
				Frontend.OpenEulaScreenForAuth(EulaType.TermsOfUse, Engine.Instance.Partner.Legal.TermsOfUseUrl, authType);
				return true;
			}
			return false;
		}

		public bool NeedToShowLocationsOnInfoScren()
		{
			// True only when at least one outlet is not hidden on the map.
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
			return Engine.Instance.Partner.GetSortedBioFields();
		}

		public List<IField> GetSurveyFields()
		{
			return Engine.Instance.Partner.GetSortedSurveyFields();
		}

		public bool ShowIncorrectAnswers(List<IField> fields)
		{
			// When an answer is missing, the view scrolls to the first bad field and true is
			// returned.
			if (!LpBackendFieldsExtentions.CheckAllAnswersEntered(this, fields))
			{
				LpBackendFieldsExtentions.ScrollToFirstFieldWithIncorrectAnswer(this, fields);
				return true;
			}
			return false;
		}

		public void OnClickedNextButtonOnProfileScreen(List<IField> fields)
		{
			if (ShowIncorrectAnswers(fields))
			{
				Frontend.ShowPopup(I18N.PERSONAL_INFO_SCREEN_ENTER_ME_PLEASE);
				return;
			}
			// Personal info is marked for sending and a sync is scheduled before the legal
			// acceptance is saved and the main screen opens.
			Engine.Instance.User.SetShouldSendPersonalInfo();
			Engine.Instance.ScheduleSync();
			Engine.Instance.Partner.Legal.AcceptLegalDocumentRus();
			Engine.Instance.Partner.Save();
			Frontend.ShowMainScreen();
		}

		public void ShowNextMessage()
		{
			if (Engine.Instance?.MessageCenter != null)
			{
				Engine.Instance.MessageCenter.ShowNextMessage();
			}
		}

		public bool CheckEulaWithAnswers(List<IField> fields, bool confirmed)
		{
			// When no privacy checkbox is shown, the policy counts as confirmed.
			bool confirmed2 = !Engine.Instance.Partner.Legal.IsShouldShowPrivacyPolicyCheckBox() || confirmed;
			bool flag = !Engine.Instance.Partner.Legal.CheckAcceptPrivacyPolicy(confirmed2);
			// The non-short-circuit | always runs ShowIncorrectAnswers, so the fields are checked
			// and scrolled even when the policy check already failed.
			if (flag | Instance.ShowIncorrectAnswers(fields))
			{
				return false;
			}
			return true;
		}
	}
}
