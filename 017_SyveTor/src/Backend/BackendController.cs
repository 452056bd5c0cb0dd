/*
 * Drives app startup and the app-level screens and actions shown to the user. StartApp runs the
 * launch pipeline in order: it loads the engine, registers the client, refreshes texts, partner
 * and legal data, and optionally runs a first sync. It then walks ScreensSequence and stops at the
 * first onboarding screen that needs showing; if none is needed, it starts background work and
 * opens the main screen. Instance flags keep one-time actions to a single run per controller, such
 * as the first-launch analytics event, the auth popup, the no-internet message and the first image
 * download. The other handlers respond to frontend events (screen shown, sign-in, logout, resume)
 * and route to the right module screens.
 */
using SyveTor.Backend;
using SyveTor.Backend.Extensions;
using SyveTor.Backend.UI;
using SyveTor.Backend.Utils;
using SyveTor.Cities;
using SyveTor.Cities.Model;
using SyveTor.Content;
using SyveTor.Content.Actions;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Auth;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.Core.Web;
using SyveTor.DigitalOrdering;
using SyveTor.Feedback;
using SyveTor.Feedback.Model;
using SyveTor.Hints;
using SyveTor.Images;
using SyveTor.Images.Model;
using SyveTor.Languages;
using SyveTor.Legal;
using SyveTor.Loyalty;
using SyveTor.Messages;
using SyveTor.Partner;
using SyveTor.Partner.Model;
using SyveTor.Partner.Utils;
using SyveTor.PromoCode;
using SyveTor.PushNotifications;
using SyveTor.Surveys.Model;
using SyveTor.Texts;
using SyveTor.User;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace SyveTor.Backend
{
    [Analytics]
    public partial class BackendController : BaseModuleController<BackendModule, BackendModel, IBackendFrontend>
    {
        /// <summary>
        /// Read through the singleton on every access rather than stored, so this controller always
        /// sees the current Engine.Instance.
        /// </summary>
        private Engine Engine => Engine.Instance;
        /// <summary>
        /// Set only after the first batch of main-screen images has finished downloading, so later
        /// calls to DownloadFirstMainScreenImagesAsync skip that batch.
        /// </summary>
        private bool _isDownloadedFirstImages = false;
        /// <summary>
        /// Makes sure LpAnalytics.AppFirstLaunch fires at most once per controller, even if
        /// StartApp runs several times during a first launch.
        /// </summary>
        private bool _isFirstLaunchEventSentToAnalytics = false;
        /// <summary>
        /// Set just before StartApp opens the main screen. Once it is true, failed register,
        /// partner or initial-sync responses no longer raise the app-loading-failed message box and
        /// go to ResolveIncorrectResponse instead.
        /// </summary>
        public bool IsMainScreenWasAlreadyShown = false;
        public bool IsFirstLaunchFailedMessageWasShown = false;
        /// <summary>
        /// Set to true by GetMainScreenElements when the top section is image-only or a big
        /// slideshow. Nothing in this class sets it back to false.
        /// </summary>
        public bool IsTransparentToolbar { get; private set; }
        /// <summary>
        /// Holds an action to run the next time the main screen is reported as shown. OnShownScreen
        /// runs it once and clears it. An OpenEvents action also stops StartApp from showing the
        /// promocode screen.
        /// </summary>
        public InitialActionModel MainScreenInitialActionModel { get; set; } = null;

        /// <summary>
        /// Makes sure the existing-account popup in OnAuthScreenOpenned appears only on the first
        /// opening of the auth screen.
        /// </summary>
        private bool _onAuthScreenOpennedFlag = false;

        private bool _wasCheckConnectionSettingsMessageShown = false;
        /// <summary>
        /// Together with the flag above, this lets CreateNoInternetMessage show its message at most
        /// once per controller.
        /// </summary>
        private bool _wasNoInternetMessageShown = false;

        public ApplicationScreenType ApplicationScreenType
        {
            // Reads the frontend's current screen. OnApplicationResumed uses it to tell a stalled
            // splash screen apart from a running app.
            get { return Frontend.ApplicationScreenType; }
        }

        /// <summary>
        /// Gives the order in which StartApp checks the onboarding screens, with only one of them
        /// shown per StartApp pass. A new list is built on each read, so removing an entry here
        /// never changes later reads.
        /// </summary>
        private List<ApplicationScreenType> ScreensSequence
        {
            get
            {
                var screens = new List<ApplicationScreenType>
                {
                    ApplicationScreenType.LanguagesScreen,
                    ApplicationScreenType.CitiesScreen,
                    ApplicationScreenType.SlideshowScreen,
                    ApplicationScreenType.Eula,
                    ApplicationScreenType.PromoCodeScreen,
                    ApplicationScreenType.AuthorizationScreen,
                };

                // With ENTER_PERSONAL_INFO_AT_SIGN_IN active, the authorization/survey step is
                // dropped from startup. ShowSurveyOrAuthorizationScreensIfNeeded then never runs
                // from StartApp.
                if (Engine.IsFeatureActive("ENTER_PERSONAL_INFO_AT_SIGN_IN"))
                {
                    screens.Remove(ApplicationScreenType.AuthorizationScreen);
                }

                return screens;
            }
        }

        public BackendController(IBackendFrontend frontend) : base(frontend)
        {
        }

        /// <summary>
        /// Runs the full launch pipeline and ends on either one onboarding screen or the main
        /// screen. Each later stage runs only if registration succeeded. If any step throws, the
        /// exception is logged and IsStartedApp is reset, so the next call starts again with the
        /// splash screen. The finally block always hides the loading indicator, including on early
        /// returns after an onboarding screen is shown.
        /// </summary>
        [SkipAnalytics]
        public async Task StartApp(SyncType syncType = SyncType.Common)
        {
            LpLogger.LOG_I("BackendController.StartApp() is called.");
            var startTime = DateTime.Now;

            try
            {
                // The first call shows the splash screen. Repeat calls, for example after sign-in,
                // show a loading indicator over the current UI instead.
                if (!Module.IsStartedApp)
                {
                    ShowSplashScreen();
                }
                else
                {
                    ShowLoadingIndicator(I18N.PLEASE_WAIT);
                }

                await LoadEngineFromFilefNeeded();
                // The reachability check and the app-open analytics event run only on the first
                // start. A no-internet result shows a message but does not stop the launch.
                if (!Module.IsStartedApp)
                {
                    var gstaticIsReachable = await Engine.Platform.IsGstaticReachable();
                    if (!gstaticIsReachable)
                    {
                        CreateNoInternetMessage();
                    }

                    LpAnalytics.AppOpenAction();
                }

                // Set before registration so that a second StartApp call that overlaps this one
                // takes the non-splash path. The catch block resets it if the pipeline throws.
                Module.IsStartedApp = true;

                LpLogger.LOG_I("BackendController.DoTheRegistrationIfNeeded() is called (await).");
                var doTheRegutrationTime = DateTime.Now;
                var registrationWasSuccessfull = await DoTheRegistrationIfNeeded();
                var doTheRegistrationEllapsed = DateTime.Now - doTheRegutrationTime;
                LpLogger.LOG_I($"BackendController.DoTheRegistrationIfNeeded() finished. Took {(int)doTheRegistrationEllapsed.TotalMilliseconds} msec to complete.");

                // If registration failed or was rejected, DoTheRegistrationIfNeeded has already
                // shown a message or resolved the response. StartApp then skips everything else,
                // and only the finally block runs.
                if (registrationWasSuccessfull)
                {
                    LpLogger.LOG_I("TextsModule.UpdateTextsIfNeeded() is called (await).");
                    var updateTextsTime = DateTime.Now;
                    await TextsModule.Instance.UpdateTextsIfNeeded();
                    var updateTextsTimeEllapsed = DateTime.Now - updateTextsTime;
                    LpLogger.LOG_I($@"TextsModule.UpdateTextsIfNeeded() finished. Took {(int)updateTextsTimeEllapsed.TotalMilliseconds} msec to complete.");

                    LpLogger.LOG_I("PartnerModule.UpdatePartnerIfNeeded() is called (await).");
                    var partnerInfoUpdateTime = DateTime.Now;
                    await UpdatePartnerIfNeeded();
                    var partnerInfoEllapsed = DateTime.Now - partnerInfoUpdateTime;
                    LpLogger.LOG_I($@"PartnerModule.UpdatePartnerIfNeeded() finished. Took {(int)partnerInfoEllapsed.TotalMilliseconds} msec to complete.");

                    LpLogger.LOG_I("LegalModule.UpdateLegalIfNeeded() is called (await).");
                    var legalUpdateTime = DateTime.Now;
                    await LegalModule.Instance.UpdateLegalIfNeeded();
                    var legalUpdateEllapsed = DateTime.Now - legalUpdateTime;
                    LpLogger.LOG_I($@"LegalModule.UpdateLegalIfNeeded() finished. Took {(int)legalUpdateEllapsed.TotalMilliseconds} msec to complete.");

                    // Not awaited: pending push receipts are sent in the background while startup
                    // continues.
                    PushNotificationsModule.Instance.SendAllPushReceives().ConfigureAwait(false);

                    // SyncType.None skips both the blocking first sync here and the background
                    // sync scheduled later in this method.
                    if (syncType != SyncType.None)
                    {
                        LpLogger.LOG_I("BackendController.PerformFistSyncIfNeeded() is called (await).");
                        var firstSyncTime = DateTime.Now;
                        await PerformFistSyncIfNeeded();
                        var firstSyncEllapsed = DateTime.Now - firstSyncTime;
                        LpLogger.LOG_I($@"BackendController.PerformFistSyncIfNeeded() finished. Took {(int)firstSyncEllapsed.TotalMilliseconds} msec to complete.");
                    }

                    // Copies a client id obtained during registration into the persistence fields.
                    // DoTheRegistrationIfNeeded does this only for an id restored from the
                    // keychain.
                    SaveClientIdToPersistenceFieldsIfNeeded();

                    // Measured from Engine.LastAppLaunchStartDateTime, not from the start of this
                    // method, so the logged figure covers the whole time from launch until the app
                    // is ready.
                    var timeFromAppLaunchToFinishOfEngineInitializationProcedure = DateTime.Now - Engine.LastAppLaunchStartDateTime;
                    LpLogger.LOG_I("BackendController.StartApp(): All initial loading finished! Ready to show initial screens and then main screen! " + $@"ANALYSIS_TIME_FROM_ICON_PUSH_TO_MAIN_SCREEN = {timeFromAppLaunchToFinishOfEngineInitializationProcedure.ToString(@"ss\:ff")} seconds");

                    // A launch count of 0 or 1 both count as a first launch.
                    bool isFirstLaunch = Module.PersistenceFields.LaunchCount <= 1;
                    if (isFirstLaunch && timeFromAppLaunchToFinishOfEngineInitializationProcedure.Seconds > 5)
                    {
                        LpLogger.LOG_W("BackendController.StartApp(): It was a first launch and it was too long... " + $@"ANALYSIS_TIME_FROM_ICON_PUSH_TO_MAIN_SCREEN_TOO_LONG = {timeFromAppLaunchToFinishOfEngineInitializationProcedure.ToString(@"ss\:ff")} seconds");
                    }

                    if (isFirstLaunch && !_isFirstLaunchEventSentToAnalytics)
                    {
                        LpAnalytics.AppFirstLaunch();
                        _isFirstLaunchEventSentToAnalytics = true;
                    }

                    // Must run before the screen loop, because the authorization step reads
                    // AuthorizationWasDone to decide whether to show the login screen.
                    UpdateAuthorizationWasDoneStatus();

                    //SPLASH SREEN LOAD COMPLETED, SHOWING STARTING SCREENS OR MAIN SCREEN
                    var welcomeScreenIsShown = false;
                    // The first step that reports it showed a screen ends StartApp. The main
                    // screen is then not opened and no background downloads or sync are scheduled
                    // in this pass.
                    foreach (var applicationScreenType in ScreensSequence)
                    {
                        switch (applicationScreenType)
                        {
                            case ApplicationScreenType.LanguagesScreen:
                                welcomeScreenIsShown = await CheckIfWeNeedToReselectLanguage();
                                // RTL layout is applied right after the language check, so every
                                // later screen in the sequence uses the chosen language's
                                // direction.
                                Frontend.SetRtlForAppIfNeeded();
                                break;
                            case ApplicationScreenType.CitiesScreen:
                                welcomeScreenIsShown = await CheckIfWeNeedToReselectCity();
                                break;
                            case ApplicationScreenType.PromoCodeScreen:
                                welcomeScreenIsShown = CheckIfWeNeedToAskPromocode();
                                break;
                            case ApplicationScreenType.Eula:
                                welcomeScreenIsShown = CheckIfWeNeedToShowUglyEULA();
                                break;
                            case ApplicationScreenType.SlideshowScreen:
                                welcomeScreenIsShown = ShowSlideshowScreenIfNeeded();
                                break;
                            case ApplicationScreenType.AuthorizationScreen:
                                welcomeScreenIsShown = ShowSurveyOrAuthorizationScreensIfNeeded();
                                break;
                            default:
                                welcomeScreenIsShown = false;
                                break;
                        }

                        if (welcomeScreenIsShown)
                            return;
                    }

                    // Refreshes digital-ordering processes in the background unless the partner
                    // extension says to skip this pre-request.
                    if (!Partner.Utils.ModuleExtensions.IsProcessesPreRequestShouldBeIgnored(PartnerModule.Instance))
                    {
                        LpLogger.LOG_I("DigitalOrderingModule: UpdateProcesses() call in background.");
                        _ = DateTime.Now;
                        DigitalOrderingModule.Instance.UpdateProcesses(false);
                    }

                    // Neither download is awaited. The first-images download is ignored if
                    // PerformFistSyncIfNeeded already finished it. The full image download is
                    // requested again here.
                    DownloadFirstMainScreenImagesAsync();
                    SchedulePostponedDownloadingAllImagesInBackgroundAsync();
                    if (syncType != SyncType.None)
                    {
                        // The background sync is scheduled only after all onboarding steps passed.
                        // It runs alongside the main screen opening.
                        SchedulePostponedSyncRequestAndProcessErrorsAsync(syncType);
                    }

                    LpLogger.LOG_I("BackendController.StartApp(): All starting screens were shown! Redirecting to the Main Screen now...");
                    // Flagged before ShowMainScreen, so any response that fails from here on uses
                    // ResolveIncorrectResponse instead of the launch-failure message.
                    IsMainScreenWasAlreadyShown = true;
                    ShowMainScreen();
                }
            }
            catch (Exception ex)
            {
                LpLogger.LOG_E("BackendController.StartApp(): Exception! ", ex);
                // Clearing the flag makes the next StartApp behave as a first start again: splash
                // screen, reachability check and app-open event.
                Module.IsStartedApp = false;
            }
            finally
            {
                var totalTimeOfStartAppWork = DateTime.Now - startTime;
                LpLogger.LOG_I($@"BackendController.StartApp() finished. Took {totalTimeOfStartAppWork.Seconds} sec {totalTimeOfStartAppWork.Milliseconds} msec to complete.");

                HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Marks authorization as done without a login screen when the partner allows fake
        /// authorization and no bio questions need answers. Once the flag is set, this method
        /// returns at once.
        /// </summary>
        private void UpdateAuthorizationWasDoneStatus()
        {
            if (Module.PersistenceFields.AuthorizationWasDone)
                return;

            if (PartnerModule.Instance.IsFakeAuthorizationEnabled && !Module.PersistenceFields.AuthorizationWasDone
                                                                  && !UserModule.Instance.ShouldAnswerToBioQuestions())
            {
                Module.PersistenceFields.AuthorizationWasDone = true;
                // Not awaited, so StartApp continues before the save finishes.
                Module.SavePersistenceFields().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Runs the initial sync inline only when needed content has not been downloaded yet or the
        /// user cache was recreated. Otherwise StartApp relies on the background sync scheduled
        /// after the onboarding screens.
        /// </summary>
        private async Task PerformFistSyncIfNeeded()
        {
            if (!Engine.IsAppHasSuccessfullyDownloadNecessaryContent || UserModule.Instance.IsCacheRecreated)
            {
                LpLogger.LOG_I($"StartApp() First sync will be executed synchronosly! (IsAppHasSuccessfullyDownloadNecessaryContent = {Engine.IsAppHasSuccessfullyDownloadNecessaryContent} OR IsCacheRecreated = {UserModule.Instance.IsCacheRecreated}");
                // Awaited so that the content the first images come from is in place before the
                // image downloads below are scheduled.
                await SendInitialSyncRequestAndProcessErrorsAsync();

                LpLogger.LOG_I("StartApp() Scheduling the download of the first main screen images... DownloadFirstMainScreenImagesAsync()");
                DownloadFirstMainScreenImagesAsync();
                LpLogger.LOG_I("StartApp() After first sync execution... Scheduling the download of all of the rest images... StartDownloadAllImages()");
                SchedulePostponedDownloadingAllImagesInBackgroundAsync();
            }
        }

        /// <summary>
        /// Returns true when the engine is already registered or the server accepts registration.
        /// On a failed response it shows a message or resolves the error, and on a rejection it
        /// shows the rejection message. Both of those paths return false so StartApp stops.
        /// </summary>
        private async Task<bool> DoTheRegistrationIfNeeded()
        {
            if (Engine.IsRegistered())
            {
                return true;
            }
            else
            {
                // A client id kept in the keychain is restored into the engine credentials and the
                // persistence fields before registering. The register call then sends the earlier
                // id, as its log message describes.
                var clientId = TryGetClientIdFromKeychain();
                if (!clientId.IsNullOrEmpty())
                {
                    Engine.Credentials.ClientId = clientId;
                    SaveClientIdToPersistenceFieldsIfNeeded();
                    Engine.Save();

                    LpLogger.LOG_I("BackendController.DoTheRegistrationIfNeeded(): got clientId from keychain. Proceed to send register response with \"last-client-id-ok-da\" parameter.");
                }

                LpLogger.LOG_I("StartApp(): User was not registered yet, let us make registration first");
                LpLogger.LOG_I("BackendController.PreparePlatformIdentifiers() is called (await).");
                await Engine.Platform.PreparePlatformIdentifiers();
                LpLogger.LOG_I("BackendController.PreparePlatformIdentifiers() finished.");

                LpLogger.LOG_I("Engine.Instance.RegisterAsync() is called (await).");
                // Passes the client id from the persistence fields. This is the keychain id if one
                // was restored just above.
                var registerResponse = await Engine.RegisterAsync(BackendModule.Instance.PersistenceFields.ClientId);
                LpLogger.LOG_I("Engine.Instance.RegisterAsync() finished.");

                if (!registerResponse.Ok)
                {
                    // During launch, before the main screen, a failure that is neither a
                    // no-internet error nor a wipe/force-update error sends logs and shows a
                    // blocking "loading failed" message. Every other failure is passed to
                    // ResolveIncorrectResponse.
                    if (!IsMainScreenWasAlreadyShown && !registerResponse.IsNoInternetExceptionThrown() && !registerResponse.IsWipeOrForeceUpdateException())
                    {
                        LpLogger.LOG_I("Register response during app launch is incorrect. Sending logs and presenting messagebox.");
                        registerResponse.SendAppLaunchErrorLogsIfNeeded();
                        MessagesModule.Instance.CreateAppLoadingFailedMesage();
                    }
                    else
                    {
                        LpLogger.LOG_I($@"Register response is incorrect. ResolveIncorrectResponse() is called.");
                        registerResponse.ResolveIncorrectResponse();
                        LpLogger.LOG_I($@"ResolveIncorrectResponse() finished.");
                    }
                    return false;
                }

                if (!registerResponse.Accepted)
                {
                    LpLogger.LOG_E("StartApp(): Register was not accepted: " + registerResponse.RejectedReason);
                    MessagesModule.Instance.CreateRegistrationRejectedMessage(registerResponse.RejectedReason);

                    return false;
                }
                else if (registerResponse.Accepted)
                {
                    LpLogger.LOG_I("StartApp(): Registration went well!");
                    // The accepted client id is stored in the keychain, so a later registration
                    // attempt can restore it through TryGetClientIdFromKeychain.
                    SaveClientIdToKeychain(Engine.Credentials.ClientId);

                    return true;
                }
                else
                {
                    LpLogger.LOG_E("StartApp(): Something unexpected happened during registration!");
                    return false;
                }
            }
        }

        private string TryGetClientIdFromKeychain()
        {
            return Frontend.TryGetClientIdFromKeychain();
        }

        private void SaveClientIdToKeychain(string clientId)
        {
            Frontend.SaveClientIdToKeychain(clientId);
        }

        public void DeleteClientIdFromKeychain()
        {
            Frontend.DeleteClientIdFromKeychain();
        }

        /// <summary>
        /// Shows launch-failure messages for a bad partner update before the main screen appears. A
        /// null response is ignored. If the partner server is reported unreachable, it shows the
        /// connection message instead of the generic loading-failed one.
        /// </summary>
        private async Task UpdatePartnerIfNeeded()
        {
            var partnerUpdateResponse = await PartnerModule.Instance.UpdatePartnerIfNeeded();
            if (partnerUpdateResponse != null)
            {
                if (!partnerUpdateResponse.Ok && !IsMainScreenWasAlreadyShown && !partnerUpdateResponse.IsNoInternetExceptionThrown() && !partnerUpdateResponse.IsWipeOrForeceUpdateException())
                {
                    LpLogger.LOG_I("GetPartnerInfo response during app launch is incorrect. Sending logs and presenting messagebox.");
                    partnerUpdateResponse.SendAppLaunchErrorLogsIfNeeded();
                    if (!partnerUpdateResponse.IsNoInternetExceptionThrown() && partnerUpdateResponse.IsLpServerNotReachable())
                    {
                        MessagesModule.Instance.CreateLpServerFailedToConnectMessage();
                    }
                    else
                    {
                        MessagesModule.Instance.CreateAppLoadingFailedMesage();
                    }
                }
            }
        }

        /// <summary>
        /// Skips null, empty or whitespace ids, so a stored id is never overwritten with a blank
        /// value.
        /// </summary>
        private void SaveClientIdToPersistenceFieldsIfNeeded()
        {
            if (!String.IsNullOrWhiteSpace(Engine.Credentials.ClientId))
            {
                BackendModule.Instance.PersistenceFields.ClientId = Engine.Credentials.ClientId;
                BackendModule.Instance.SavePersistenceFields();
            }
        }

        /// <summary>
        /// Loads the engine from storage only when it is not loaded yet, then sets the analytics
        /// user and tells the frontend to go on with launch. There is no catch block, so a load
        /// failure reaches StartApp's catch, which resets IsStartedApp.
        /// </summary>
        private async Task LoadEngineFromFilefNeeded()
        {
            LpLogger.LOG_I("BackendController.LoadEngineFromFilefNeeded() is called (await).");
            var loadEngineFromFileStartTime = DateTime.Now;

            try
            {
                if (!Engine.IsLoaded)
                {
                    LpLogger.LOG_I("BackendController.LoadEngineFromFilefNeeded(): Engine is not loaded. Calling Engine.LoadAllAsync() (await)");
                    var loadAllAsyncStartTime = DateTime.Now;
                    await Engine.LoadAllAsync();
                    var timeSpan = DateTime.Now - loadAllAsyncStartTime;
                    // Loads that take longer than 3 seconds are logged as warnings, for example
                    // 3200 ms; faster loads are logged as info.
                    if (timeSpan.TotalSeconds > 3)
                    {
                        LpLogger.LOG_W($@"Engine.LoadAllAsync() completed! ANALYSIS_ENGINE_LOADING_TIME_TOTAL_TOO_LONG = {(int)timeSpan.TotalMilliseconds} msec");
                    }
                    else
                    {
                        LpLogger.LOG_I($@"Engine.LoadAllAsync() completed! ANALYSIS_ENGINE_LOADING_TIME_TOTAL = {(int)timeSpan.TotalMilliseconds} msec");
                    }

                    LpAnalytics.SetUserInfo(Engine.Credentials.PublicId);

                    Frontend.ProceedLaunchApp();
                }
            }
            finally
            {
                var loadEngineFromFileEllapsed = DateTime.Now - loadEngineFromFileStartTime;
                LpLogger.LOG_I($@"BackendController.LoadEngineFromFilefNeeded() finished. Took {(int)loadEngineFromFileEllapsed.TotalMilliseconds} msec to complete.");
            }
        }

        public void ShowSplashScreen()
        {
            Frontend.ShowSplashScreen();
        }

        /// <summary>
        /// Returns true when LegalModule's controller reports that the EULA must be opened.
        /// Whatever the log text says, this method shows nothing itself and reads no
        /// fake-authorization setting.
        /// </summary>
        private static bool CheckIfWeNeedToShowUglyEULA()
        {
            if (LegalModule.Instance.Controller.IsNeedToOpenEula())
            {
                LpLogger.LOG_I("StartApp(): PartnerModule.Instance.IsFakeAuthorizationEnabled = false AND EnsureOpenEula() = true. EULA will be shown!");
                return true;
            }

            return false;
        }

        /// <summary>
        /// An OpenEvents initial action skips the promocode screen, so the pending action can run
        /// as soon as the main screen appears.
        /// </summary>
        private bool CheckIfWeNeedToAskPromocode()
        {
            if (MainScreenInitialActionModel != null && MainScreenInitialActionModel.ActionType == InitialActionType.OpenEvents)
            {
                return false;
            }

            var promocodeModule = PromoCodeModule.Instance;
            // Null-checked because a promo-code module instance may not exist. With no module, the
            // step is skipped.
            if (promocodeModule != null && promocodeModule.NeedToShowEnterPromocode())
            {
                LpLogger.LOG_I("StartApp(): Promocode screen will be shown!");

                promocodeModule.Controller.ShowEnterReferralPromoCodeScreen();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the city list was updated and the city may be changed, after
        /// opening a city picker that cannot be dismissed. If the list was updated but the city
        /// cannot be changed, the last selected city is applied again and the partner data is
        /// refreshed.
        /// </summary>
        private static async Task<bool> CheckIfWeNeedToReselectCity()
        {
            if (await CitiesModule.Instance.UpdateCitiesIfNeeded())
            {
                LpLogger.LOG_I("StartApp(): Cities update was needed and was completed!");

                if (CitiesModule.Instance.IsChangeableCity())
                {
                    var controller = CitiesModule.Instance.Controller;
                    controller.ShowSelectCityScreen(new SelectCityAction
                    {
                        CanGoBack = false,
                    });

                    return true;
                }
                else
                {
                    await CitiesModule.Instance.ChangeCity(CitiesModule.Instance.LastSelectedCityId);
                    await PartnerModule.Instance.UpdatePartnerAsync(false);
                }
            }

            return false;
        }

        private static async Task<bool> CheckIfWeNeedToReselectLanguage()
        {
            // Legal links are updated for the stored language before the language list is
            // refreshed, and this happens even when no update is needed.
            LegalModule.Instance?.UpdatePJLinks(LanguagesModule.Instance.LastSelectedLanguageId);

            if (await LanguagesModule.Instance.UpdateLanguagesIfNeeded())
            {
                LpLogger.LOG_I("StartApp(): Language update was needed and was completed!");

                var languages = LanguagesModule.Instance.Languages;

                // With exactly one language it is selected automatically and no screen is shown.
                // With more than one, a picker with no back option opens. An empty list falls
                // through and returns false.
                if (languages.Count == 1)
                {
                    LpLogger.LOG_I("StartApp(): Got only one language, no need to show language selection screen");
                    await LanguagesModule.Instance.ChangeLanguage(languages[0].Id);
                }
                else if (languages.Count > 1)
                {
                    var controller = LanguagesModule.Instance.Controller;
                    controller.ShowSelectLanguageScreen(new Languages.Model.SelectLanguageAction()
                    {
                        CanGoBack = false,
                    });
                    LpLogger.LOG_I("StartApp(): Language selection screen will be shown!");

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shows the slideshow only on a first install from the server, when the
        /// welcome-screen-slideshow feature is on and the slideshow has not been shown yet.
        /// ApplySlideshow sets the shown flag afterwards.
        /// </summary>
        private bool ShowSlideshowScreenIfNeeded()
        {
            if (!Engine.IsFirstInstallFromServer)
            {
                return false;
            }

            if (Engine.IsFeatureActive("welcome-screen-slideshow"))
            {
                if (!Module.PersistenceFields.WasSlideshowShown)
                {
                    LpLogger.LOG_I("StartApp(): ShowSlideshowScreenIfNeeded... Showing slide show screen");

                    OnShowSlideshowScreen();
                    return true;
                }
                else
                {
                    LpLogger.LOG_I("StartApp(): ShowSlideshowScreenIfNeeded... Slide Show was already shown");
                }
            }

            return false;
        }

        private bool ShowSurveyOrAuthorizationScreensIfNeeded()
        {
            // open auth or bio screen when app opens...
            if (!UserModule.Instance.AllFieldsAreFilled())
            {
                // Only users with unfilled fields reach this point. Users whose fields are all
                // filled go straight to the next step.
                LpLogger.LOG_I("StartApp(): UserModule.AllFieldsAreFilled != true. Checking if we need to show surveys or authorization screen");
                var whenShow = GetWhenShowActualState();

                var hasBonusCard = LoyaltyModule.Instance.HasValidatedBonusCard;
                var isFirstLaunch = Module.PersistenceFields.LaunchCount <= 1;
                // The login screen takes priority. It needs the user module to ask for it, fake
                // authorization to be enabled and authorization not to be done yet.
                if (UserModule.Instance.NeedToShowLoginScreen(isFirstLaunch, hasBonusCard) &&
                    PartnerModule.Instance.IsFakeAuthorizationEnabled &&
                    !Module.PersistenceFields.AuthorizationWasDone)
                {
                    UserModule.Instance.SetIsNeedToLogin(true);
                    LpLogger.LOG_I("StartApp(): ShouldAnswerToBioQuestions... Showing authorization screen");

                    ShowAuthorizationScreen();
                    return true;
                }

                // The bio screen is shown if either overload asks for it: the WhenShow state
                // (first launch, validated card or default) or the first-launch and bonus-card
                // pair.
                if (UserModule.Instance.NeedToShowStartBioScreen(whenShow) ||
                    UserModule.Instance.NeedToShowStartBioScreen(isFirstLaunch, hasBonusCard))
                {
                    // When email is the only required answer, the email login screen is used. If
                    // that answer already exists, nothing is shown and startup goes on.
                    if (UserModule.Instance.IsOnlyEmailRequired())
                    {
                        if (UserModule.Instance.IsAllRequiredQuestionsAnswered())
                        {
                            LpLogger.LOG_I("StartApp(): NeedToShowStartBioScreen = true, only required question is email, but it was answered. Skipping");
                            return false;
                        }

                        LpLogger.LOG_I("StartApp(): NeedToShowStartBioScreen = true, only required question is email, and required question is not answered. Showing Email login screen");
                        UserModule.Instance.Controller.ShowEmailAuthScreen(false);
                    }
                    else
                    {
                        LpLogger.LOG_I("StartApp(): NeedToShowStartBioScreen = true... showing it");
                        UserModule.Instance.Controller.ShowStartBioScreen(firstStart: true);
                    }

                    return true;
                }
            }

            return false;
        }

        private async Task DownloadFirstMainScreenImagesAsync()
        {
            LpLogger.LOG_I("StartApp(): initiating a NON-BLOCKING download of the first main screen images (HIGH priority)");
            // first downloading in background only first 4 images
            if (ImagesModule.Instance != null && !_isDownloadedFirstImages)
            {
                // Takes only the first four main-screen images so the first view fills quickly.
                // The flag is set only after the download completes.
                var mainScreenImages = Module.GetMainScreenImages().Take(4);
                await ImagesModule.Instance.DownloadAsync(mainScreenImages, 1000);
                _isDownloadedFirstImages = true;
            }
        }

        /// <summary>
        /// Requests a download of every content image through ImagesModule.Download without
        /// awaiting it. The method itself adds no delay.
        /// </summary>
        private void SchedulePostponedDownloadingAllImagesInBackgroundAsync()
        {
            LpLogger.LOG_I("StartApp(): initiating a NON-BLOCKING download of the first main screen images (LOW priority)");

            LpLogger.LOG_I($@"SchedulePostponedDownloadingAllImagesInBackgroundAsync() postponing images download for 2 sec ");

            if (ImagesModule.Instance != null)
            {
                var images = ContentModule.Instance.GetImages();
                ImagesModule.Instance.Download(images);
            }
        }

        /// <summary>
        /// A promocode sync waits 3 s first. Whatever the type passed in, the request itself is
        /// always sent as SyncType.BackgroundSync. Errors are resolved with the true argument, and
        /// the next queued message is then shown.
        /// </summary>
        public async Task SchedulePostponedSyncRequestAndProcessErrorsAsync(SyncType syncType = SyncType.Common)
        {
            if (syncType == SyncType.Promocode)
            {
                LpLogger.LOG_I("Promocode has been entered, waiting 3 seconds before sending Sync");
                await Task.Delay(3000);
            }

            LpLogger.LOG_I("StartApp or OnApplicationResumed: Initiating a Sync in background");
            var syncResponse = await Engine.SyncAsync(SyncType.BackgroundSync);
            syncResponse.ResolveIncorrectResponse(true);
            MessagesModule.Instance?.ShowNextMessage();
        }

        /// <summary>
        /// Uses the same error rule as registration: before the main screen, a real failure sends
        /// logs and shows the loading-failed message. No-internet, wipe or force-update failures,
        /// and any failure after the main screen, go to ResolveIncorrectResponse.
        /// </summary>
        private async Task SendInitialSyncRequestAndProcessErrorsAsync()
        {
            var initialSyncResponse = await Engine.SyncAsync(SyncType.Initial);
            if (!initialSyncResponse.Ok && !IsMainScreenWasAlreadyShown && !initialSyncResponse.IsNoInternetExceptionThrown() && !initialSyncResponse.IsWipeOrForeceUpdateException())
            {
                LpLogger.LOG_I("Intital Sync response during app launch is incorrect. Sending logs and presenting messagebox.");
                initialSyncResponse.SendAppLaunchErrorLogsIfNeeded();
                MessagesModule.Instance.CreateAppLoadingFailedMesage();
            }
            else
            {
                initialSyncResponse.ResolveIncorrectResponse();
            }
        }

        /// <summary>
        /// Called when the slideshow finishes. Setting the shown flag first keeps
        /// ShowSlideshowScreenIfNeeded from showing it again when the engine goes on with the app.
        /// </summary>
        public void ApplySlideshow()
        {
            BackendModule.Instance.PersistenceFields.WasSlideshowShown = true;
            Engine.ProceedApp();
        }

        /// <summary>
        /// A null argument leaves that channel unchanged. If the partner has no DotDigital model,
        /// the method does nothing.
        /// </summary>
        public void ApplyDotDigitalResults(bool? appPushes, bool? emailNotification, bool? smsNotification)
        {
            var dotDigitalModel = PartnerModule.Instance.GetDotDigitalModel();
            if (dotDigitalModel == null)
                return;
            // A missing SMS or email option gives question id 0, and that id is still passed to
            // ApplyDotDigitalResult when the matching argument is set.
            var smsQuestyionId = dotDigitalModel.SmsOption?.QuestionId ?? 0;
            var emailQuestionId = dotDigitalModel.EmailOption?.QuestionId ?? 0;

            // Push notifications change only when the requested value differs from the current
            // Enabled state.
            if (appPushes != null && PushNotificationsModule.Instance.Model.Enabled != appPushes)
                PushNotificationsModule.Instance.SetEnabled(appPushes.Value);

            if (smsNotification != null)
                ApplyDotDigitalResult(smsQuestyionId, smsNotification.Value);

            if (emailNotification != null)
                ApplyDotDigitalResult(emailQuestionId, emailNotification.Value);

            // User data is saved only if an SMS or email answer was applied. A push-only change
            // does not save the user module.
            if (emailNotification != null || smsNotification != null)
                UserModule.Instance.Save();
        }

        /// <summary>
        /// Builds the ordered list of main-screen rows: the parent sections, an optional header
        /// image, the digital-ordering elements and a feedback reminder. Any exception is logged,
        /// and the elements built so far are returned.
        /// </summary>
        [SkipAnalytics]
        public List<IMainScreenElement> GetMainScreenElements()
        {
            var parentSections = Module.GetMainScreenSections();

            var elements = new List<IMainScreenElement>();
            try
            {
                var doIndex = 1;
                var doModule = DigitalOrderingModule.Instance;

                // get linked bottom parent-section if it exists
                var bottomSection = ContentModule.Instance.GetLinkedBottomSection();
                // The linked bottom section is removed from the list returned by
                // GetMainScreenSections, so it gets no row of its own here.
                if (bottomSection != null)
                    parentSections.Remove(bottomSection);

                var bottomInsertIndex = 0;
                if (parentSections.Count > 0)
                {
                    var topSection = parentSections[0];

                    if (topSection.ParentSectionCustomization.IsOnlyImageSection() ||
                        topSection.ParentSectionCustomization.IsOnlyBigSlideshowSection())
                    {
                        IsTransparentToolbar = true;
                    }
                }

                foreach (var parentSection in parentSections)
                {
                    var parentSectionElement = new ParentSectionElement(parentSection);

                    elements.Add(parentSectionElement);
                }

                // Without a transparent toolbar, a header image goes first and order elements
                // start at index 1. Example: with sections [A, B], the list becomes [image, A, B],
                // and orders are inserted before A.
                if (!IsTransparentToolbar)
                {
                    elements.Insert(0, new MainScreenImageElement());
                    bottomInsertIndex = 1;
                }
                else if (doModule != null)
                {
                    // With a transparent toolbar, orders go right after the section holding the
                    // ordering card. Example: sections [A, B, C] with the card in B give index 2,
                    // so orders sit between B and C. If no section matches, FindIndex returns -1
                    // and the orders go first. If the module is disabled, the index is 1.
                    bottomInsertIndex = doModule.Enabled
                        ? parentSections.FindIndex(obj => obj.Id == doModule.Card.SectionId) + 1
                        : 1;
                }

                var orderElements = doModule.GetOrderElements();
                if (orderElements != null && orderElements.Any())
                {
                    elements.InsertRange(bottomInsertIndex, orderElements);

                    // The feedback reminder goes directly after the last order element. Example: 2
                    // orders inserted at index 2 give doIndex 4. With no order elements, doIndex
                    // stays 1.
                    doIndex = bottomInsertIndex + orderElements.Count;
                }

                var feedbackReminder = FeedbackModule.Instance.FeedbackRemainder;
                if (FeedbackModule.Instance.ShouldShowFeedbackReminder && feedbackReminder != null)
                {
                    elements.Insert(doIndex, new FeedbackMessageElement(feedbackReminder.Rating, feedbackReminder.Text));
                }
            }
            catch (Exception e)
            {
                LpLogger.LOG_E("GetMainScreenElements() something went wrong: Exception:", e);
            }

            return elements;
        }

        public void OnShowSlideshowScreen()
        {
            Frontend.ShowSlideshowScreen();
        }

        public void OnShowSettingsScreen()
        {
            Frontend.ShowSettingsScreen();
        }

        public void ShowMainScreen(System.Action completion = null)
        {
            Frontend.ShowMainScreen(completion);
        }

        public void ShowAuthorizationScreen()
        {
            Frontend.ShowAuthorizationScreen();
        }

        public void ShowAuthorizationScreenFromSideBar()
        {
            var log = new StringBuilder("ShowAuthScreenFromSideBar:").AppendLine();
            if (!UserModule.Instance.HasBioRequiredNoAnsweredQuestions())
            {
                log.Append("No Required not-answered questions. Opening Profile");
                UserModule.Instance.Controller.ShowProfileScreen();
            }
            else
            {
                log.Append("Some required questions are not answered").AppendLine();
                if (PartnerModule.Instance.IsFakeAuthorizationEnabled)
                {
                    log.Append("Fake AUTH available. Opening AuthScreen");
                    Frontend.ShowAuthorizationScreenFromSideBar();
                }
                else if (UserModule.Instance.IsOnlyEmailRequired())
                {
                    log.Append("Fake AUTH is not available. Only EmailQuestion required. Opening EmailAuthScreen");
                    UserModule.Instance.Controller.ShowEmailAuthScreen(true);
                }
                else
                {
                    log.Append("Not only EmailQuestion required. Fake AUTH is not available. Opening SurveyScreen");
                    UserModule.Instance.Controller.ShowStartBioScreen(false);
                }
            }

            LpLogger.LOG_I(log.ToString());
        }

        public void OnShowNotificationSettings()
        {
            Frontend.ShowNotificationsSettingsScreen();
        }

        /// <summary>
        /// Reacts to each screen the frontend reports as shown. At the end it always asks the
        /// messages module for its next queued message, after the main-screen case has set
        /// BlockMessages.
        /// </summary>
        public async Task OnShownScreen(ApplicationScreenType applicationScreenType)
        {
            LpLogger.LOG_I($"BackendController.OnShownScreen({applicationScreenType})");

            switch (applicationScreenType)
            {
                case ApplicationScreenType.AuthorizationScreen:
                    OnAuthScreenOpenned();
                    break;
                case ApplicationScreenType.MainScreen:
                    {
                        HideLoadingIndicator();

                        // Orders are refreshed before the main screen is redrawn, and the CTA
                        // process ids are cleared in between, so the redraw uses fresh order
                        // state.
                        if (DigitalOrderingModule.Instance.Enabled)
                        {
                            LpLogger.LOG_I("MainScreen is shown. Sending orders request now and then updating the main screen");

                            await DigitalOrderingModule.Instance.UpdateOrders();
                            DigitalOrderingModule.Instance.Controller?.ClearCtaAvailableProcessesIds();
                            UpdateMainScreen();
                        }

                        HintsModule.Instance.ShowBonusCardAndFirstPresentHints();

                        // While an updated legal document is being shown, queued messages are held
                        // back. The next time the main screen appears, they are released. The
                        // documents' state is asked for first: a version published since the guest
                        // accepted comes back unconfirmed, which marks it updated.
                        await LegalModule.Instance.UpdateLegalInfo();
                        if (LegalModule.Instance.Controller.ShowIfUpdatedDocument())
                        {
                            MessagesModule.Instance.BlockMessages = true;
                        }
                        else
                        {
                            MessagesModule.Instance.BlockMessages = false;
                        }

                        // Runs the pending initial action once and then clears it, so showing the
                        // main screen again does not repeat the action.
                        MainScreenInitialActionModel?.InitialAction?.Invoke();
                        MainScreenInitialActionModel = null;

                    }
                    break;
                case ApplicationScreenType.Menu:
                case ApplicationScreenType.MenuCategory:
                    DigitalOrderingModule.Instance.Controller.OnMenuScreenOpenned();
                    break;
                case ApplicationScreenType.PresentScreen:
                    HintsModule.Instance.ShowExitPresentValidationHint();
                    break;
                case ApplicationScreenType.BonusCardScreen:
                    HintsModule.Instance.ShowValidateBonusCardHint();
                    break;
            }

            MessagesModule.Instance.ShowNextMessage();
        }

        /// <summary>
        /// Shows the existing-account popup the first time the auth screen opens in this
        /// controller's lifetime only.
        /// </summary>
        [SkipAnalytics]
        public void OnAuthScreenOpenned()
        {
            if (!_onAuthScreenOpennedFlag)
            {
                ShowPopup(I18N.SOCIAL_LOGIN_HEADER_EXISTING_ACCOUNT);
            }

            _onAuthScreenOpennedFlag = true;
        }

        /// <summary>
        /// Returns true when the platform reports a connection. Otherwise it shows the
        /// internet-required message and returns false so the caller can stop.
        /// </summary>
        public bool CheckConnectionAndShowMessageIfNeeded()
        {
            if (!Engine.Platform.NoInternetConnection)
            {
                return true;
            }
            CreateOkMessage(I18N.INET_REQUIRED_TO_CONTINUE, null);
            return false;
        }

        public void OnOpenSection(int sectionId)
        {
            // The action looks up the section from its id. An unknown id is logged, and nothing
            // opens.
            var action = new ShowSectionAction { Id = sectionId };
            var section = action.Section;
            if (section == null)
            {
                LpLogger.LOG_E($"On clicked MoreButton on section {sectionId} but cant find section in model");
                return;
            }

            // A big-slideshow section does not open a section screen; it acts as a click on its
            // first card. With no cards it falls back to the section screen.
            if (section is ParentSection parentSection && parentSection.ParentSectionCustomization != null &&
                parentSection.ParentSectionCustomization.SectionStyle == Content.Model.Customization.ParentSectionCustomization.SectionStyles.BigSlideshow)
            {
                var firstElement = section.GetCards().FirstOrDefault();
                if (firstElement != null)
                {
                    firstElement.OnClicked();
                    return;
                }
            }

            Frontend.ShowSectionScreen(action);
        }

        public void OnClickedToLogout()
        {
            // Logout runs only when the user confirms. Cancel has no handler.
            CreateOkCancelMessage(I18N.ARE_YOU_SURE_YOU_WANT_TO_LOGOUT, delegate
            {
                Logout();
            }, null);
        }

        /// <summary>
        /// Nothing changes unless the frontend logout for the selected authorization type returns
        /// true. On success, bio data is cleared, a new login is required, and the user is sent to
        /// the same login route used elsewhere: fake auth, then email-only, then the bio survey.
        /// </summary>
        public void Logout()
        {
            LpLogger.LOG_I($@"BackendController.Logout()");
            if (Frontend.Logout(Module.SelectedAuthorizationType))
            {
                UserModule.Instance.ClearBioInfoWhenLogout();
                UserModule.Instance.SetIsNeedToLogin(true);
                Module.PersistenceFields.AuthorizationWasDone = false;
                Module.SavePersistenceFields();
                Frontend.ClearCache();
                if (PartnerModule.Instance.IsFakeAuthorizationEnabled)
                {
                    Frontend.ShowAuthorizationScreen();
                }
                else if (UserModule.Instance.IsOnlyEmailRequired())
                {
                    UserModule.Instance.Controller.ShowEmailAuthScreen(false);
                }
                else
                {
                    UserModule.Instance.Controller.ShowStartBioScreen(firstStart: true);
                }
            }
        }

        public void OnClickedToLoginWithEmail()
        {
            if (UserModule.Instance.IsOnlyEmailRequired())
            {
                UserModule.Instance.Controller.ShowEmailAuthScreen(showLoginButton: true);
            }
            else
            {
                UserModule.Instance.Controller.ShowStartBioScreen(firstStart: false);
            }
        }

        /// <summary>
        /// With required questions unanswered, the auth-done flag is cleared in memory (not saved
        /// here) and the user is sent through the sidebar routing. With all answered, the profile
        /// opens only when show-pis-on-info-screen is active.
        /// </summary>
        public void OnClickedToViewProfile()
        {
            if (!UserModule.Instance.IsAllRequiredQuestionsAnswered())
            {
                LpLogger.LOG_I($@"UserModule. Show BioScreen, because not all required questions answered");
                Module.PersistenceFields.AuthorizationWasDone = false;
                ShowAuthorizationScreenFromSideBar();
            }
            else
            {
                if (Engine.IsFeatureActive("show-pis-on-info-screen"))
                {
                    UserModule.Instance.Controller.ShowProfileScreen();
                }
            }
        }

        /// <summary>
        /// On resume, a splash screen that is still showing triggers StartApp again. A registered
        /// app syncs in the background and refreshes processes unless the last sync attempt was
        /// under 10 s ago. For example, 7 s since the last try skips both; 12 s runs them.
        /// </summary>
        public void OnApplicationResumed()
        {
            LpLogger.LOG_I("BackendController.OnApplicationResumed() - start");
            if (ApplicationScreenType == ApplicationScreenType.LoadingScreen)
            {
                LpLogger.LOG_W($@"Proceed start because splash screen idle (ApplicationScreenType == ApplicationScreenType.LoadingScreen)");
                // Not awaited. StartApp handles its own errors and hides the loading indicator
                // itself.
                StartApp(SyncType.Common);
            }
            else if (Engine.IsRegistered())
            {
                var secondsFromLastSyncTry = (LpDateTime.Now - Engine.LastSyncTryDateTime).TotalSeconds;
                if (secondsFromLastSyncTry < 10)
                {
                    LpLogger.LOG_W($@"Skip sync because work cooldown: elapsed - {secondsFromLastSyncTry} out of {10}");
                    return;
                }

                LpLogger.LOG_I($@"OnApplicationResumed(): Engine.IsRegistered = true, initiating sync, elapsed - {secondsFromLastSyncTry} out of {10}");
                SchedulePostponedSyncRequestAndProcessErrorsAsync(SyncType.Common).ConfigureAwait(false);
                DigitalOrderingModule.Instance.UpdateProcesses(false);
            }
            else
            {
                LpLogger.LOG_I("OnApplicationResumed(): Engine.IsRegistered = FALSE");
            }
        }

        public void OnApplicationDeactivated()
        {
        }

        public void ShowDebugScreen()
        {
            Frontend.ShowDebugScreen();
        }

        public void CopyPublicId(string publicId)
        {
            Frontend.CopyPublicId(publicId);
        }

        public void OpenCheckConnectionSettings()
        {
            Frontend.OpenCheckConnectionSettings();
        }

        [SkipAnalytics]
        public void UpdateMainScreen()
        {
            Frontend.UpdateMainScreen();
        }

        /// <summary>
        /// Handles a finished sign-in. It fills the questionnaire from the supplied or fetched
        /// profile data, then saves the auth state and module data. Next it either asks the
        /// remaining bio questions or lets the engine go on. The arguments are logged only in
        /// masked form.
        /// </summary>
        [SkipAnalytics(ArgumentNamesOnly = true)]
        public async Task OnSignIn(LpAuthorizationType type, string login, string token, string email = null, string name = null, string surName = null, string birthday = null)
        {
            LpLogger.LOG_I($@"OnSignIn called. Email: {email?.GetMaskedValue() ?? "n/a"}, Name: {name?.GetMaskedValue() ?? "n/a"}, Surname: {surName?.GetMaskedValue() ?? "n/a"}");

            // Belmemex birthdays are converted from the d.M.yyyy form first. An unparseable value
            // becomes null before it reaches the questionnaire.
            if (type == LpAuthorizationType.Belmemex)
            {
                birthday = FixBirthDayFormat(birthday);
            }

            // These three types use the values passed in. Every other type fetches profile data
            // with the token through LoadPersonalDataFromSocialNetwork.
            if (type == LpAuthorizationType.Email || type == LpAuthorizationType.Belmemex || type == LpAuthorizationType.AppleSignIn)
            {
                FillSocialInfoToQuestionary(login, name, surName, email, birthday, type);
            }
            else
            {
                await LoadPersonalDataFromSocialNetwork(type, login, token, email);
            }

            // The flag and the selected type are both set in memory before SavePersistenceFields
            // is awaited, so the save writes them together.
            Module.PersistenceFields.AuthorizationWasDone = true;

            Module.SetSelectedAuthorizationType(type);
            await Module.SavePersistenceFields();

            await Module.SaveAsync();

            await PartnerModule.Instance.SaveAsync();


            LpAnalytics.SignUpAction(type.ToString());

            UserModule.Instance.SetIsNeedToLogin(false);

            if (!UserModule.Instance.IsAllRequiredQuestionsAnswered())
            {
                LpLogger.LOG_I("OnSignIn: (SocialNetworks) Not all required questions answered, starting Bio Screen");
                UserModule.Instance.Controller.ShowStartBioScreen(firstStart: false);
            }
            else
            {
                LpLogger.LOG_I("OnSignIn() going with Engine.Instance.ProceedApp() which would cause StartApp()");

                Engine.ProceedApp();
            }

            // Checked again after the branch above. When all answers exist, the personal bio
            // fields are also saved to user data after Engine.ProceedApp was called.
            if (UserModule.Instance.IsAllRequiredQuestionsAnswered())
            {
                var fields = UserModule.Instance.GetPersonalBioFields();
                await UserModule.Instance.SaveUserData(fields);
            }
        }

        /// <summary>
        /// Fetches a profile from the social service's HTTP endpoint with the access token and
        /// passes the parsed fields to FillSocialInfoToQuestionary. An empty token returns at once
        /// with no request. Network or parse errors are logged, and for a WebException the response
        /// is logged too.
        /// </summary>
        private async Task LoadPersonalDataFromSocialNetwork(LpAuthorizationType type, string login, string token, string email = null)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(token))
                {
                    return;
                }

                ShowLoadingIndicator(I18N.PLEASE_WAIT);

                var url = "";
                string id = null;
                string name = null;
                String surname = null;
                string birthday = null;
                // Only Facebook and Belmemex have a URL. Any other type leaves the URL empty.
                switch (type)
                {
                    case LpAuthorizationType.Facebook:
                        var fb = HttpUtility.UrlEncode("id,first_name,last_name,birthday,email");
                        url = "https://graph.facebook.com/me?fields=" + fb + "&access_token=" + token;
                        break;
                    case LpAuthorizationType.Belmemex:
                        url = "https://api.vk.com/method/users.get?fields=bdate&access_token=" + token;
                        break;
                }

                string json = "";
                using (var wc = new WebClient())
                {
                    json = await wc.DownloadStringTaskAsync(url);
                }

                var jsonObject = Newtonsoft.Json.JsonConvert.DeserializeObject(json);
                var profile = (Newtonsoft.Json.Linq.JObject)jsonObject;

                // Each type's parsing has its own try/catch. A failure partway through still calls
                // FillSocialInfoToQuestionary with the fields read so far, and the rest stay null.
                switch (type)
                {
                    case LpAuthorizationType.Facebook:
                        try
                        {
                            id = profile["id"].Value<string>();

                            // A missing birthday or email field becomes an empty string rather
                            // than null.
                            birthday = profile["birthday"] == null ? "" : profile["birthday"].Value<string>();
                            if (!string.IsNullOrWhiteSpace(birthday))
                            {
                                // Reorders a slash date from month/day/year to day.month.year. For
                                // example, 07/21/1990 becomes 21.07.1990.
                                string month = birthday.Split('/')[0], year = birthday.Split('/')[2], day = birthday.Split('/')[1];
                                birthday = day + "." + month + "." + year;
                            }

                            name = profile["first_name"].Value<string>();
                            surname = profile["last_name"].Value<string>();

                            email = profile["email"] == null ? "" : profile["email"].Value<string>();
                        }
                        catch (Exception ex)
                        {
                            LpLogger.LOG_E("parse Facebook", ex);
                        }

                        break;
                    case LpAuthorizationType.Belmemex:
                        try
                        {
                            // The profile is the first entry of the response array. Every field is
                            // read from that entry.
                            id = profile["response"].Value<Newtonsoft.Json.Linq.JArray>()[0]["uid"].Value<string>();

                            birthday = profile["response"].Value<Newtonsoft.Json.Linq.JArray>()[0]["bdate"] == null ? "" : profile["response"].Value<Newtonsoft.Json.Linq.JArray>()[0]["bdate"].Value<string>();

                            name = profile["response"].Value<Newtonsoft.Json.Linq.JArray>()[0]["first_name"].Value<string>();
                            surname = profile["response"].Value<Newtonsoft.Json.Linq.JArray>()[0]["last_name"].Value<string>();
                        }
                        catch (Exception ex)
                        {
                            LpLogger.LOG_E("parse VK", ex);
                        }

                        break;
                }

                FillSocialInfoToQuestionary(id, name, surname, email, birthday, type);
            }
            catch (Exception ex)
            {
                LpLogger.LOG_W("Social exception: " + type.ToString(), ex);
                WebException wex = ex as WebException;
                if (wex != null)
                {
                    LpLogger.LOG_W("Social auth response: " + type.ToString() + " | " + wex.Response);
                }
            }
            finally
            {
                HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Parses a day.month.year string where day and month may have one digit, such as 5.3.1990,
        /// with the invariant culture. It returns the date in LpDateTime's server format. Null or
        /// unparseable input is logged and gives null.
        /// </summary>
        private static string FixBirthDayFormat(string birthday)
        {
            try
            {
                var dt = DateTime.ParseExact(birthday, "d.M.yyyy", CultureInfo.InvariantCulture);
                return LpDateTime.DateToStringServerFormat(dt);
            }
            catch (Exception ex)
            {
                LpLogger.LOG_I("can't parse birthday from vk", ex);
                return null;
            }
        }

        [SkipAnalytics(ArgumentNamesOnly = true)]
        public void OnEnteredEmailDuringAuthorizationProcess(string email)
        {
            // Only reports an invalid email with a message. A valid email produces no further
            // action here.
            if (String.IsNullOrWhiteSpace(email) || !RegularExpressions.IsEmailCorrect(email))
            {
                CreateOkMessage(I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO, null);
                return;
            }
        }

        [SkipAnalytics(ArgumentNamesOnly = true)]
        public void OnEnteredPhoneDuringAuthorizationProcess(string phone)
        {
            // Only reports an invalid phone number with a message. A valid number produces no
            // further action here.
            if (String.IsNullOrWhiteSpace(phone) || !RegularExpressions.IsPhoneCorrect(phone))
            {
                CreateOkMessage(I18N.PERSONAL_INFO_SCREEN_ENTER_CORRECT_INFO, null);
                return;
            }
        }

        public void OnClickedToLoginWithPhone()
        {
            LpBackend.Instance.Frontend.ShowLoginWithPhoneScreen();
        }

        /// <summary>
        /// Always returns an already completed task with true. It makes no request, whatever the
        /// type or login.
        /// </summary>
        [SkipAnalytics(ArgumentNamesOnly = true)]
        public Task<bool> OnRequestVerificationCodeAgain(LpAuthorizationType type, string login)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// First launch (launch count 0 or 1) takes priority over a validated bonus card. Any other
        /// state gives Default.
        /// </summary>
        private WhenShow GetWhenShowActualState()
        {
            if (Module.PersistenceFields.LaunchCount <= 1)
            {
                return WhenShow.FirstLaunch;
            }

            if (LoyaltyModule.Instance.HasValidatedBonusCard)
            {
                return WhenShow.AfterValidation;
            }

            return WhenShow.Default;
        }

        /// <summary>
        /// Shows the no-internet message once per controller. It is skipped while the app is
        /// hidden, and also when either shown-flag is set.
        /// </summary>
        [MainThread]
        public void CreateNoInternetMessage()
        {
            if (_wasCheckConnectionSettingsMessageShown || _wasNoInternetMessageShown || Engine.Platform.IsAppHidden)
            {
                return;
            }

            _wasNoInternetMessageShown = true;
            CreateOkMessage(I18N.NO_INTERNET, null);
        }
    }
}
