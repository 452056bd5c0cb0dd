/*
 * Runs application startup and the backend's reactions to server data. StartApplication first
 * awaits EnsureLaunchStatus, which loads the persisted fields, classifies the launch by comparing
 * the stored build with the platform build, and then increments and saves the launch count. After
 * an install or update it deletes old cache files, and then it awaits the controller's StartApp.
 * The module also builds main-screen sections, preview images and card lists from ContentModule,
 * and it acts on wipe flags in sync responses. An "initial-action" from a register response, a
 * smart landing URL or link query items becomes an open-coupon action: it runs at once if the main
 * screen was already shown, or is stored on the controller until then.
 */
using SyveTor.Backend.Extensions;
using SyveTor.Backend.PersistentCache;
using SyveTor.Backend.UI;
using SyveTor.Backend.UI.LpViews;
using SyveTor.Backend.Utils;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Core;
using SyveTor.Core.Auth;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.Services;
using SyveTor.Core.SmartLandings;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering;
using SyveTor.Hints;
using SyveTor.Images;
using SyveTor.Images.Model;
using SyveTor.Messages;
using SyveTor.Partner;
using SyveTor.Partner.Model;
using SyveTor.PushNotifications;
using SyveTor.Texts;
using SyveTor.User;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Backend
{
    /// <summary>
    /// Implements the proceed, sync, register and smart-landings handler interfaces, so other code
    /// can reach it through those contracts, as SendSmartLandingRequest does with
    /// Engine.Instance.GetModules.
    /// </summary>
    public class BackendModule
        : ControllableModule<BackendModule, BackendModel, BackendController, IBackendFrontend>, IProceedHandler, ISyncHandler, IRegisterHandler, ISmartLandingsHandler
    {
        /// <summary>
        /// Built in a field initializer from Engine.Instance.CacheController, so the engine and its
        /// cache controller must exist before this module is constructed.
        /// </summary>
        private PersistenceController _persistenceController = new PersistenceController(Engine.Instance.CacheController);
        /// <summary>
        /// Holds an empty PersistenceFields until EnsureLaunchStatus replaces it with the loaded
        /// and incremented copy; SavePersistenceFields writes whatever this holds at that moment.
        /// </summary>
        public PersistenceFields PersistenceFields { get; private set; } = new PersistenceFields();

        public override bool Enabled { get { return true; } }

        /// <summary>
        /// Read-only view of the model field; the only writer shown is
        /// SetSelectedAuthorizationType.
        /// </summary>
        public LpAuthorizationType SelectedAuthorizationType { get { return Model.SelectedAuthorizationType; } }

        /// <summary>
        /// Stop sets this back to false; nothing in this class sets it to true, so the internal
        /// setter is how other code in the assembly marks the app as started.
        /// </summary>
        public bool IsStartedApp { get; internal set; } = false;

        public List<AuthType> GetAuthTypes()
        {
            // Wraps each partner authorization type in a new AuthType and returns a fresh list on
            // every call.
            return (from type in PartnerModule.Instance.AuthorizationTypes select new AuthType(type)).ToList();
        }

        /// <summary>
        /// Does nothing when no controller is attached. On the home screen it only refreshes the
        /// content; on any other screen it navigates there with no follow-up callback.
        /// </summary>
        public void ShowMainScreen()
        {
            if (Controller != null)
            {
                if (Controller.ApplicationScreenType == ApplicationScreenType.HomeScreen)
                {
                    Controller.UpdateMainScreen();
                }
                else
                {
                    Controller.ShowMainScreen(null);
                }
            }
        }

        public void UpdateMainScreen()
        {
            // Unlike ShowMainScreen, this calls the controller without a null check.
            Controller.UpdateMainScreen();
        }

        public void Restart()
        {
            LpLogger.LOG_I("BackendModule.Restart()");

            // Clearing both flags makes the next startup act like a first launch: the first-launch
            // failure message may show again, and ScheduleMainScreenInitialAction defers actions
            // instead of running them at once.
            Controller.IsFirstLaunchFailedMessageWasShown = false;
            Controller.IsMainScreenWasAlreadyShown = false; // recover to first ShowMainScreen call
            // Not awaited, so Restart returns before startup completes, and launch status is
            // counted again as a new launch.
            StartApplication();
        }

        public void Stop()
        {
            LpLogger.LOG_I("BackendModule.Stop()");

            // Image memory is trimmed before the engine stops.
            ImagesModule.Instance.OnTrimMemory();
            Engine.Instance.Stop();
            IsStartedApp = false;
        }

        public async Task StartApplication()
        {
            LpLogger.LOG_I("BackendModule.StartApplication() is called.");

            var startApplicationStartTime = DateTime.Now;

            Engine.Instance.SetLastAppLaunchStartDateTime(DateTime.Now);

            // Must complete before the legacy check below, because it decides the launch type and
            // also replaces PersistenceFields, which is read in the next log line.
            var launchType = await EnsureLaunchStatus();

            LpLogger.LOG_I($"BackendModule.StartApplication(): got result for EnsureLaunchStatus(): launch type: {launchType}, lauch count: {PersistenceFields.LaunchCount}");

            if (launchType == LaunchType.LaunchAfterUpdate || launchType == LaunchType.LaunchAfterInstallation)
            {
                LpLogger.LOG_W("BackendModule.StartApplication(): LaunchAfterInstallation OR LaunchAfterUpdate. calling RemovingLegacyFiles()");
                // Runs only on the first launch after an install or an update, so the old cache
                // files are removed once per new build.
                RemoveLegacyFiles();
            }

            // Without a controller, the launch is still counted and legacy files are still
            // removed; only the controller startup is skipped.
            if (Controller == null)
            {
                LpLogger.LOG_I("BackendModule.StartApplication(): controller = null");
                return;
            }

            LpLogger.LOG_I("BackendController: BLOCKING StartApp() call.");
            // Awaited so the elapsed time logged below covers the whole controller startup.
            await Controller.StartApp();

            var elapsedTime = DateTime.Now - startApplicationStartTime;
            // Seconds and Milliseconds are components of the TimeSpan, so a run of 1.25 s logs as
            // "1 sec 250 msec".
            LpLogger.LOG_I($"BackendModule.StartApplication() finished. Took {elapsedTime.Seconds} sec {elapsedTime.Milliseconds} msec to complete.");
        }

        private void RemoveLegacyFiles()
        {
            LpLogger.LOG_I("BackendModule.RemoveLegacyFiles() is called.");

            // Image files are matched by name prefix; the loop below removes the remaining cache
            // entries by exact name.
            Engine.Instance.CacheController.DeleteAllFilesWithPrefix("lpImage_5_");
            foreach (var filename in new string[] { "ContentCacheFileName1",
                "DigitalOrderingCachedData1",
                "LoyaltyCachedData1",
                "SyveTorToken",
                "PartnerCacheFileName1",
                "PaymentModuleCachedData1",
                "TextsCacheFileName1",
                "UserCacheFileName1",
                "geofencing_zones_file1" })
            {
                Engine.Instance.CacheController.Delete(filename);
            }
            LpLogger.LOG_I("BackendModule.RemoveLegacyFiles() finished.");
        }

        public void ProceedApp(SyncType syncType)
        {
            LpLogger.LOG_D("BackendModule.ProceedApp() is called (causing StartApp() call).");
            // Starts the controller flow for the given sync type without awaiting it, and is
            // skipped when no controller is attached.
            Controller?.StartApp(syncType);
        }

        public async Task<LaunchType> EnsureLaunchStatus()
        {
            LpLogger.LOG_I("BackendModule.EnsureLaunchStatus() is called (await).");

            DateTime ensureLaunchStatusStartTime = DateTime.Now;

            LaunchType launchType = LaunchType.CommonLaunch;

            var persistenceFields = await _persistenceController.Load();
            // A stored build of 0 is treated as a fresh installation. A stored build lower than
            // the platform's counts as an update: stored 120 and platform 125 give
            // LaunchAfterUpdate. Equal or higher builds stay CommonLaunch.
            if (persistenceFields.AppBuild == 0)
            {
                launchType = LaunchType.LaunchAfterInstallation;
            }
            else if (persistenceFields.AppBuild < Engine.Instance.Platform.AppBuild)
            {
                launchType = LaunchType.LaunchAfterUpdate;
            }
            // The count is incremented and saved on every call, so each StartApplication,
            // including one triggered by Restart, adds one.
            persistenceFields.LaunchCount += 1;
            await _persistenceController.Save(persistenceFields);
            // The public property is replaced only after the save has completed.
            PersistenceFields = persistenceFields;

            var elapsedTime = DateTime.Now - ensureLaunchStatusStartTime;
            LpLogger.LOG_I($"BackendModule.EnsureLaunchStatus() finished. Took {(int)elapsedTime.TotalMilliseconds} msec to complete.");
            return launchType;
        }

        public async Task SavePersistenceFields()
        {
            await _persistenceController.Save(PersistenceFields);
        }

        public async Task RestoreAccount(string validEmailAnswer, Action finishViewAction, Action okDialogAction = null)
        {
            var response = await UserModule.Instance.RestoreAccount(validEmailAnswer);
            // A null response closes the current screen and stops. If
            // ResolveIncorrectResponse(false) reports that it handled the response, the method
            // returns and leaves the screen open.
            if (response == null)
            {
                finishViewAction?.Invoke(); // close current screen
                return;
            }

            if (response.ResolveIncorrectResponse(false))
            {
                return;
            }

            // Only the transfer-ready flag on the user model decides the outcome. Otherwise an
            // "email not found" message is shown, and okDialogAction is passed to it for the OK
            // button.
            if (UserModule.Instance.Model.IsAccountReadyToTransfer)
            {
                finishViewAction?.Invoke(); // close current screen
                LpLogger.LOG_I("BackendController.RestoreAccount: ready to transfer account flag received.");
            }
            else
            {
                Controller.CreateOkMessage(I18N.EMAIL_VERIFICATION_EMAIL_NOT_FOUND_MESSAGE, okDialogAction);
            }
        }

        /// <summary>
        /// Adds nothing to the outgoing sync request; this module only reads sync responses.
        /// </summary>
        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            // Acts only when the response contains a "wipe" element. Each flag is checked on its
            // own, so one response can trigger several wipes.
            if (element.Contains("wipe"))
            {
                var response = SyncResponse.ParseWipeElement(element);
                LpLogger.LOG_I($"wipe: {response}");

                if (response.HasFlag(Wipe.Images))
                {
                    // The image cache clear is started but not awaited, so the following checks
                    // run while it is still in progress.
                    ImagesModule.Instance.ClearCache().ConfigureAwait(false);
                }
                if (response.HasFlag(Wipe.Logs))
                {
                    LpLogger.Instance.DeleteDatabase();
                }
                if (response.HasFlag(Wipe.Cache))
                {
                    // A cache wipe is not done here; it is handed to
                    // CreateHardClearMessageWithRestart.
                    MessagesModuleExtension.CreateHardClearMessageWithRestart(MessagesModule.Instance);
                }
            }
        }

        public List<ParentSection> GetMainScreenSections()
        {
            var sections = new List<ParentSection>();
            // With no content sections, the result is an empty list.
            if (ContentModule.Instance.Sections.Count > 0)
            {
                sections = ContentModule.Instance.Sections.Where((Section arg) =>
                {
                    var s = arg as ParentSection;
                    // Keeps only ParentSections that are image-only or big-slideshow styled, or
                    // that have child sections or at least one card. Sections of any other type
                    // are dropped before the cast, so the Cast cannot fail.
                    return s != null
                        && (s.ParentSectionCustomization.IsOnlyImageSection() || s.ParentSectionCustomization.IsOnlyBigSlideshowSection()
                        || s.ChildSections.Any() || s.GetCards().Count > 0);
                }).Cast<ParentSection>().ToList();
                // Orders the sections with ParentSection's own comparison.
                sections.Sort();
            }
            return sections;
        }

        public IEnumerable<LPImage> GetMainScreenImages()
        {
            var result = new List<LPImage>();
            var sections = GetMainScreenSections();
            int cnt = 0;
            foreach (var section in sections)
            {
                // Only the first three sections are looked at.
                if (cnt >= 3)
                    break;
                var cardImages = section.GetCards().Where(c => c.PreviewImage != null).Select(c => c.PreviewImage);
                // Image-only and big-slideshow sections give their first customization image,
                // small slideshows give the first card preview, and default and slider sections
                // give the first two card previews; other styles give none. Example: three default
                // sections, each with three previewed cards and three child backgrounds, yield 2+2
                // images per section, 12 in all.
                switch (section.ParentSectionCustomization.SectionStyle)
                {
                    case ParentSectionCustomization.SectionStyles.ImageOnly:
                    case ParentSectionCustomization.SectionStyles.BigSlideshow:
                        if (section.ParentSectionCustomization.Images.Count > 0)
                            result.AddRange(section.ParentSectionCustomization.Images.Take(1));
                        break;
                    case ParentSectionCustomization.SectionStyles.SmallSlideshow:
                        result.AddRange(cardImages.Take(1));
                        break;
                    case ParentSectionCustomization.SectionStyles.Default:
                    case ParentSectionCustomization.SectionStyles.Slider:
                        result.AddRange(cardImages.Take(2));
                        break;
                }
                var subsectionImages = section.ChildSections.Where(cs => cs.ChildSectionCustomization.BackgroundImage != null).Take(2)
                    .Select(cs => cs.ChildSectionCustomization.BackgroundImage);
                result.AddRange(subsectionImages.Take(2)); //take first 2

                cnt += 1;
            }
            // The Error-state filter is deferred, so image state is checked when the caller
            // enumerates the result, not when this method returns.
            return result.Where(i => i.State != Images.Model.LpImageState.Error);
        }

        public List<IMainScreenElement> GetSectionCards(Section section)
        {
            var cards = new List<IMainScreenElement>();

            var childSection = section as ChildSection;

            // A child section with NeedToShowHeader gets a coloured header. A child section
            // without it gets a plain header unless it shows its image inside, in which case it
            // gets no header. Any other section always gets a plain header.
            if (childSection != null)
            {
                if (childSection.ChildSectionCustomization.NeedToShowHeader)
                {
                    cards.Add(new BigHeaderElement(section.HeaderText, childSection.ChildSectionCustomization.HeaderColor));
                }
                else if (!childSection.ChildSectionCustomization.NeedToShowImageInside)
                {
                    cards.Add(new BigHeaderElement(section.HeaderText));
                }
            }
            else
            {
                cards.Add(new BigHeaderElement(section.HeaderText));
            }

            // The description is added only when it has non-whitespace text, so the order is
            // header, then description, then one CardElement per card.
            if (!string.IsNullOrWhiteSpace(section.Description))
            {
                cards.Add(new SimpleTextElement(section.Description));
            }

            foreach (var card in section.GetCards())
            {
                cards.Add(new CardElement(card));
            }
            return cards;
        }

        public void SetSelectedAuthorizationType(LpAuthorizationType type)
        {
            Model.SelectedAuthorizationType = type;
        }

        public void UpdateProcessesLastLaunchTime()
        {
            // Skipped when no DigitalOrderingModule instance exists.
            DigitalOrderingModule.Instance?.UpdateProcessesLastTime();
        }

        // drops saved client info
        public void DeleteClientIdFromKeychain()
        {
            Controller.DeleteClientIdFromKeychain();
        }

        public void OnMainScreenShowFailed()
        {
            // Nothing happens until the user presses the single restart button.
            Controller.CreateOneButtonMessage(I18N.MAIN_SCREEN_SHOW_FAILED_MESSAGE, I18N.RESTART, async () =>
            {
                // Show "Please wait...." message while app is restarting
                Controller.ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);

                // await cache clearing to be sure it is finished before the SyncRequest() will be called
                await Engine.Instance.DeleteAllAsync();

                // Restart resets the controller flags and starts the application again without
                // awaiting it.
                Restart();
            });
        }

        public void SchedulePostponedSyncRequestAndProcessErrorsAsync(SyncType syncType = SyncType.FullSync)
        {
            Controller.SchedulePostponedSyncRequestAndProcessErrorsAsync(syncType);
        }

        public async Task SendSmartLandingRequest(string url)
        {
            // A null or empty URL is ignored without a request.
            if (url.IsNullOrEmpty())
            {
                return;
            }

            var smartLandingsResult = await SmartLandingsService.GetSmartLandingParametersForUrl(url);
            // An empty service result is only logged.
            if (smartLandingsResult.IsNullOrEmpty())
            {
                LpLogger.LOG_I($"BackendModule.SendSmartLandingRequest(): result is Ok but there are no actions and parameters received.");
                return;
            }

            LpLogger.LOG_D($"BackendModule.SendSmartLandingRequest(): result = " + smartLandingsResult);

            // Every module the engine returns for ISmartLandingsHandler gets the same result with
            // isFromRegister false, so any coupon opened this way uses the AppClip source.
            var modules = Engine.Instance.GetModules<ISmartLandingsHandler>();
            foreach (var module in modules)
            {
                module.ProceedWithSmartLandingsEncodedJsonString(smartLandingsResult, false);
            }
        }

        public void ScheduleMainScreenInitialAction(InitialActionModel initialActionModel)
        {
            LpLogger.LOG_I($"BackendModule.ScheduleMainScreenInitialAction(): creating Main Screen Initial Action. Current screen type={Controller.ApplicationScreenType}");
            // Once the main screen has been shown, the app navigates there and runs the action
            // afterwards; a null model or action is tolerated by the null-conditional calls.
            if (Controller.IsMainScreenWasAlreadyShown)
            {
                LpLogger.LOG_I("BackendModule.ScheduleMainScreenInitialAction(): the app is already launched, going to the main screen and executing the Initial Action.");
                Controller.ShowMainScreen(() => initialActionModel?.InitialAction?.Invoke());
                return;
            }

            LpLogger.LOG_I("BackendModule.ScheduleMainScreenInitialAction(): we're not on the main screen, the Main Screen Initial Action will be executed once we get to the main screen.");
            // Assigning here replaces any action stored earlier, so only the latest pending action
            // runs when the main screen appears.
            Controller.MainScreenInitialActionModel = initialActionModel;
        }

        public bool ParseInitialActionIfNeeded(Dictionary<string, string> queryItems)
        {
            // A couponId of 0 counts as missing, so the method returns true only when a non-zero
            // id was parsed. Such actions always use the AppClip source.
            int couponId = ParseCouponId(queryItems);
            if (couponId == 0)
            {
                return false;
            }

            LpLogger.LOG_I("BackendModule.ParseInitialActionIfNeeded(): \"OPEN_COUPON\" action was parsed. Proceeding to create open coupon action on main screen.");
            CreateOpenCouponInitialAction(couponId, QrOrderSource.AppClip);
            return true;
        }

        public void ProceedWithSmartLandingsEncodedJsonString(string encodedJson, bool isFromRegister)
        {
            // The text is HTML-decoded before parsing, so encoded quotes become real quotes. If
            // the JSON cannot be parsed, JObject.Parse throws to the caller.
            JObject actionsAndParameters = JObject.Parse(HttpUtility.HtmlDecode(encodedJson));

            string action = (actionsAndParameters["action"])?.ToString();
            JToken actionParams = actionsAndParameters["params"];

            if (action == null)
            {

                LpLogger.LOG_I("BackendModule.ProceedWithSmartLandingsEncodedJsonString(): \"action\" parameter is missing in \"initial-action\" block. Nothing to parse.");
                return;
            }

            // Only "OPEN_COUPON" is handled; any other action is ignored.
            switch (action)
            {
                case "OPEN_COUPON":
                    int couponId = GetCouponIdFromParameters(actionParams);
                    if (couponId != 0)
                    {
                        LpLogger.LOG_I("BackendModule.ProceedWithSmartLandingsEncodedJsonString(): \"OPEN_COUPON\" action was parsed. Proceeding to create open coupon action on main screen.");
                        // isFromRegister selects the order source: Registration for register
                        // responses, AppClip for smart landings.
                        CreateOpenCouponInitialAction(couponId, isFromRegister ? QrOrderSource.Registration : QrOrderSource.AppClip);
                    }
                    break;
                default:
                    break;
            }
        }

        public void ProceedWithRegisterResponse(XElement element)
        {
            // Register responses reuse the smart-landing parsing path.
            ParseInitialActionIfNeeded(element);
        }

        private void ParseInitialActionIfNeeded(XElement rootElement)
        {
            if (!rootElement.Contains("initial-action"))
            {
                return;
            }
            LpLogger.LOG_I("BackendModule.ParseInitialActionIfNeeded(): Received \"initial-action\" in Register Response. Trying to parse it.");

            // The element's text value is taken as the encoded JSON string.
            string encodedJson = (string)rootElement.Element("initial-action");
            ProceedWithSmartLandingsEncodedJsonString(encodedJson, true);
        }

        private static int GetCouponIdFromParameters(JToken actionParams)
        {
            // Missing parameters, and any exception while reading couponId as an int, both yield
            // 0, which callers treat as no coupon.
            if (actionParams == null)
            {
                LpLogger.LOG_I("BackendModule.GetCouponIdFromParameters(): No parameters sent for `OPEN_COUPON` initial action.");
                return 0;
            }

            try
            {
                return actionParams["couponId"].Value<int>();
            }
            catch (Exception e)
            {
                LpLogger.LOG_E($"BackendModule.GetCouponIdFromParameters(): Error during parsing parameters. Exception: {e.Message}");
                return 0;
            }
        }

        private static int ParseCouponId(Dictionary<string, string> queryItems)
        {
            // A null or empty dictionary, a missing "couponId" key or non-integer text each return
            // 0. "42" returns 42, and "-5" returns -5, which callers accept because it is
            // non-zero.
            if (queryItems.IsNullOrEmpty())
            {
                LpLogger.LOG_I("BackendModule.ParseCouponId(): no queryItems received in universal link.");
                return 0;
            }

            string couponIdString;
            if (!queryItems.TryGetValue("couponId", out couponIdString))
            {
                LpLogger.LOG_I("BackendModule.ParseCouponId(): no couponId parameter value received in \"OPEN_COUPON\" action query items.");
                return 0;
            }
            if (int.TryParse(couponIdString, out int couponId))
            {
                LpLogger.LOG_I($"BackendModule.ParseCouponId(): successfully parsed couponId parameter value (id={couponId}) from \"OPEN_COUPON\" action query items.");
                return couponId;
            }

            LpLogger.LOG_W($"BackendModule.ParseCouponId(): received couponId parameter in \"OPEN_COUPON\" action query items, but it's not an int!");
            return 0;
        }

        private void CreateOpenCouponInitialAction(int couponId, QrOrderSource orderSource)
        {
            // This Action will be called later, when we're on the main screen
            Action action = () =>
            {
                Card card = ContentModule.Instance.GetCard(couponId);
                if (card != null)
                {
                    card.OnClicked();
                }
                else
                {
                    Controller.CreateOkMessage(I18N.OFFER_IS_UNAVAILABLE, null);
                }
            };
            ScheduleMainScreenInitialAction(new InitialActionModel(InitialActionType.OpenCoupon, action));
        }
    }
}
