/*
 * Builds the core's module set and serves as the core's screen frontend on Android. InitModules
 * creates each module and gives most of them a controller that wraps an app frontend, then returns
 * them all in one array. The frontends held in fields are shared between those controllers and
 * this class's own methods, most of which forward the core's screen requests to them. Work that
 * touches the current activity is posted through RunOnUiThread. The message factories build either
 * an AlertMessage on Context or a dialog fragment.
 */
using System.Collections.Generic;
using Android.Content;
using SyveTor.Analytics;
using SyveTor.AppCenterHelper;
using SyveTor.Backend;
using SyveTor.Cities;
using SyveTor.Cities.Model;
using SyveTor.Content;
using SyveTor.Content.Actions;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.CoreImpl.Cache;
using SyveTor.DigitalOrdering;
using SyveTor.Donation;
using SyveTor.Feedback;
using SyveTor.Geofencing;
using SyveTor.GiftCertificates;
using SyveTor.Hints;
using SyveTor.Images;
using SyveTor.InviteFriend;
using SyveTor.InviteFriend.Model;
using SyveTor.Languages;
using SyveTor.Languages.Model;
using SyveTor.Legal;
using SyveTor.Legal.Model;
using SyveTor.Likes;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using SyveTor.MakeCall;
using SyveTor.MakeCall.Model;
using SyveTor.Maps;
using SyveTor.Maps.Model;
using SyveTor.Messages;
using SyveTor.Offer;
using SyveTor.Offer.Model;
using SyveTor.OpenUrl;
using SyveTor.OpenUrl.Model;
using SyveTor.Partner;
using SyveTor.Partner.Model;
using SyveTor.Payment;
using SyveTor.PromoCode;
using SyveTor.PromoCode.Actions;
using SyveTor.PushNotifications;
using SyveTor.Support;
using SyveTor.Surveys;
using SyveTor.Surveys.Model;
using SyveTor.Texts;
using SyveTor.TieredLoyalty;
using SyveTor.User;
using SyveTor.User.Model;
using TorriDor.Droid.Analytics;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Cities;
using TorriDor.Droid.Content;
using TorriDor.Droid.DigitalOrdering;
using TorriDor.Droid.Feedback;
using TorriDor.Droid.Geofencing;
using TorriDor.Droid.Images;
using TorriDor.Droid.InviteFriend;
using TorriDor.Droid.Languages;
using TorriDor.Droid.Legal;
using TorriDor.Droid.Loyalty;
using TorriDor.Droid.Maps;
using TorriDor.Droid.Main;
using TorriDor.Droid.MakeCall;
using TorriDor.Droid.Messages;
using TorriDor.Droid.OpenUrl;
using TorriDor.Droid.Partner;
using TorriDor.Droid.Payment;
using TorriDor.Droid.Screens.DigitalOrdering;
using TorriDor.Droid.PromoCode;
using TorriDor.Droid.Support;
using TorriDor.Droid.User;
using TorriDor.Droid.Likes;
using TorriDor.Droid.Donation;
using TorriDor.Droid.GiftCertificates;
using TorriDor.Droid.Surveys;
using TorriDor.Droid.Fragments;
using com.syvetor.partner.syrebex.Screens;

namespace TorriDor.Droid.Implementations
{
    /// <summary>
    /// The app's frontend for the core: creates the modules, each controllable one with its
    /// controller on the app's frontend for it, and answers the core's screen requests by handing
    /// them on to those frontends.
    /// </summary>
    public class LpFrontend : AppFrontend, IFrontend
    {
        /// <summary>
        /// These frontends are kept in fields because each is shared: InitModules hands it to its
        /// module's controller, and many screen methods below forward to the same instance. The
        /// other frontends are created inline in InitModules and reach only their controller.
        /// </summary>
        private readonly BackendFrontend _backendFrontend = new BackendFrontend();
        private readonly CitiesFrontend _citiesFrontend = new CitiesFrontend();
        private readonly LegalFrontend _legalFrontend = new LegalFrontend();
        private readonly PromoCodeFrontend _promoCodeFrontend = new PromoCodeFrontend();
        private readonly MessagesFrontend _messagesFrontend = new MessagesFrontend();
        private readonly ContentFrontend _contentFrontend = new ContentFrontend();
        private readonly UserFrontend _userFrontend = new UserFrontend();
        private readonly PartnerFrontend _partnerFrontend = new PartnerFrontend();
        private readonly SupportFrontend _supportFrontend = new SupportFrontend();
        private readonly FeedbackFrontend _feedbackFrontend = new FeedbackFrontend();
        private readonly MapsFrontend _mapsFrontend = new MapsFrontend();
        private readonly LanguagesFrontend _languagesFrontend = new LanguagesFrontend();
        private readonly MakeCallFrontend _makeCallFrontend = new MakeCallFrontend();
        private readonly InviteFriendFrontend _inviteFriendFrontend = new InviteFriendFrontend();
        private readonly SurveysFrontend _surveysFrontend = new SurveysFrontend();
        private readonly LoyaltyFrontend _loyaltyFrontend = new LoyaltyFrontend();
        private readonly OfferFrontend _offerFrontend = new OfferFrontend();

        /// <summary>
        /// Every module of the core. A controllable module gets its controller on the app's
        /// frontend for it; the modules whose frontends the app does not have yet (digital
        /// ordering) are created
        /// without one.
        /// </summary>
        public IEnumerable<IModule> InitModules()
        {
            // Reads the cache directory from Engine.Instance, so the engine and its cache
            // controller must exist before this runs. Only the digital ordering module's JSON
            // cache uses it.
            var cacheDirectory = Engine.Instance.CacheController.Directory;

            // Each controllable module gets its controller through SetController before the module
            // goes into the returned list.
            var backend = new BackendModule();
            backend.SetController(new BackendController(_backendFrontend));
            var cities = new CitiesModule();
            cities.SetController(new CitiesController(_citiesFrontend));
            var legal = new LegalModule();
            legal.SetController(new LegalController(_legalFrontend));
            var promoCode = new PromoCodeModule();
            promoCode.SetController(new PromoCodeController(_promoCodeFrontend));
            var messages = new MessagesModule();
            messages.SetController(new MessagesController(_messagesFrontend));
            var content = new ContentModule();
            content.SetController(new ContentController(_contentFrontend));
            var languages = new LanguagesModule();
            languages.SetController(new LanguagesController(_languagesFrontend));
            var partner = new PartnerModule();
            partner.SetController(new PartnerController(_partnerFrontend));
            var user = new UserModule();
            user.SetController(new UserController(_userFrontend));
            var loyalty = new LoyaltyModule();
            loyalty.SetController(new LoyaltyController(_loyaltyFrontend));
            var offer = new OfferModule();
            offer.SetController(new OfferController(_offerFrontend));
            var openUrl = new OpenUrlModule();
            openUrl.SetController(new OpenUrlController(new OpenUrlFrontend()));
            var surveys = new SurveysModule();
            surveys.SetController(new SurveysController(_surveysFrontend));
            var maps = new MapsModule();
            maps.SetController(new MapsController(_mapsFrontend));
            var makeCall = new MakeCallModule();
            makeCall.SetController(new MakeCallController(_makeCallFrontend));
            var inviteFriend = new InviteFriendModule();
            inviteFriend.SetController(new InviteFriendController(_inviteFriendFrontend));
            var support = new SupportModule();
            support.SetController(new SupportController(_supportFrontend));
            var likes = new LikesModule();
            likes.SetController(new LikesController(new LikesFrontend()));
            var donation = new DonationModule();
            donation.SetController(new DonationController(new DonationFrontend()));
            var giftCertificates = new GiftCertificatesModule();
            giftCertificates.SetController(new GiftCertificatesController(new GiftCertificatesFrontend()));
            var payment = new PaymentModule();
            payment.SetController(new PaymentController(new PaymentFrontend()));
            // Digital ordering is built before feedback because FeedbackModule takes it in its
            // constructor.
            var digitalOrdering = new DigitalOrderingModule(new JsonCacheController(cacheDirectory));
            digitalOrdering.SetController(new DigitalOrderingController(new DigitalOrderingFrontend()));
            // Analytics gets no controller; it is set up only through its Trackers list.
            var analytics = new AnalyticsModule();
            // The logging tracker first, then the outside services' trackers.
            analytics.Trackers.Add(new LpLoggerTracker());
            analytics.Trackers.Add(new AppCenterTracker());
            analytics.Trackers.Add(new AdjustTracker());
            analytics.Trackers.Add(new FacebookTracker());
            analytics.Trackers.Add(new FirebaseTracker());
            // Feedback holds the same digital ordering instance that the returned list contains.
            var feedback = new FeedbackModule(digitalOrdering);
            feedback.SetController(new FeedbackController(_feedbackFrontend));

            // The modules come back in this order, with the logger first. The modules that have no
            // controller, such as texts, images, geofencing and push notifications, are created
            // here directly.
            return new IModule[]
            {
                new LpLogger(),
                backend,
                cities,
                legal,
                promoCode,
                messages,
                content,
                analytics,
                partner,
                user,
                new TextsModule(),
                languages,
                new ImagesModule(new AndroidImageSizes()),
                new GeofencingModule(new GeofenceCallback()),
                new PushNotificationsModule(),
                new HintsModule(),
                loyalty,
                new TieredLoyaltyModule(),
                offer,
                openUrl,
                makeCall,
                maps,
                inviteFriend,
                surveys,
                support,
                likes,
                donation,
                giftCertificates,
                payment,
                digitalOrdering,
                new DoMenuModule(),
                feedback
            };
        }

        /// <summary>
        /// The app's main screen reports itself as the home screen, which the core's messages know
        /// as the main screen.
        /// </summary>
        public ApplicationScreenType GetCurrentScreenType()
        {
            // With no screen controller the type is Default. A current HomeScreen is reported as
            // MainScreen, and every other type passes through unchanged.
            var screenType = ScreenController.Instance?.CurrentScreenType ?? ApplicationScreenType.Default;
            return screenType == ApplicationScreenType.HomeScreen ? ApplicationScreenType.MainScreen : screenType;
        }

        /// <summary>
        /// Plain text, tiered loyalty, points, hint and chooser messages all become an AlertMessage
        /// on the base class's Context. Selector, feedback and text-with-card messages become
        /// dialog fragments created from the message id.
        /// </summary>
        public IMessage CreatePlainTextMessage(Message message) => new AlertMessage(Context, message);

        public IMessageSelectAnswer CreateMessageWithSelection(PlainSelectorMessage message) => SelectorMessageDialogFragment.NewInstance(message.Id);

        public IMessageWithStarsAndTextField CreateLeaveFeedbackMessage(LeaveFeedbackMessage message) => LeaveFeedbackMessageDialogFragment.NewInstance(message.Id);

        public IMessage CreateTieredLoyaltyMessage(TieredLoyaltyMessage message) => new AlertMessage(Context, message);

        public IMessage CreateTextWithCardMessage(TextWithCardMessage message) => TextWithCardMessageDialogFragment.NewInstance(message.Id);

        public IMessage CreatePointsWithTextMessage(TextWithPointsMessage message) => new AlertMessage(Context, message);

        /// <summary>
        /// The action sheet fragment is the only factory here that gets the whole message rather
        /// than its id.
        /// </summary>
        public IMessage CreateActionSheetMessage(ActionSheetMessage message) => ActionSheetDialogFragment.NewInstance(message);

        public IMessage CreateHintMessage(HintMessage message) => new AlertMessage(Context, message);

        public IMessage CreateChooserMessage(ChooserMessage message) => new AlertMessage(Context, message);

        /// <summary>
        /// The info screen and its reload both go through the partner frontend.
        /// </summary>
        public void ShowInfoScreen() => _partnerFrontend.ShowInfoScreen();

        public void SetTextFieldError(string error, TextFieldErrorType type)
        {
            // The error type is not used. The text goes to the current BaseActivity on the UI
            // thread, and nothing happens when Context is not a BaseActivity.
            RunOnUiThread(() => (Context as BaseActivity)?.OnEditTextError(error));
        }

        public void ShowPopup(string text) => ShowToast(text);

        /// <summary>
        /// Forwards to the two-argument overload with 1f as its second argument.
        /// </summary>
        public void ShowLoadingIndicator(string text) => ShowLoadingIndicator(text, 1f);

        /// <summary>
        /// The card is not passed on: this opens the same partner locations screen as
        /// ShowMapScreen.
        /// </summary>
        public void ShowPosOnMapCardScreen(OutletsCard posOnMapCard) => _partnerFrontend.ShowPartnerLocationsScreen();

        /// <summary>
        /// The splash is the app's loading screen.
        /// </summary>
        public void ShowLoadingScreen() => _backendFrontend.ShowSplashScreen();

        public void ShowUserProfileScreen() => _userFrontend.ShowUserProfileScreen();

        /// <summary>
        /// The device's browser, or the app's web view with the card the page belongs to.
        /// </summary>
        public void OpenUrl(string url, bool openInFullBrowser, int cardId = -1, bool isSecured = false)
        {
            // A full-browser URL goes to whatever app handles ACTION_VIEW for it; the card id and
            // isSecured are not used on this path.
            if (openInFullBrowser)
            {
                RunOnUiThread(() => Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url))));
                return;
            }

            // The web view fragment is created only for its argument bundle. The bundle then
            // carries the card id under CARD_ID (-1 when no card is given) and reaches
            // WebViewActivity as intent extras.
            var arguments = WebViewDialogFragment.NewInstance(WebViewDialogFragment.ActionType.ShowUrl, url, null, isSecured).Arguments;
            arguments.PutInt("CARD_ID", cardId);
            ShowWebView(arguments);
        }

        private void ShowWebView(Android.OS.Bundle arguments)
        {
            // The activity start is posted to the UI thread, with the bundle as the intent's
            // extras.
            RunOnUiThread(() => Context.StartActivity(new Intent(Context, typeof(WebViewActivity)).PutExtras(arguments)));
        }

        /// <summary>
        /// Permission settings are opened by the messages frontend, and connection settings by the
        /// backend frontend.
        /// </summary>
        public void OpenCheckConnectionSettings() => _backendFrontend.OpenCheckConnectionSettings();

        public void OpenPermissionsSettings() => _messagesFrontend.OpenPermissionsSettings();

        public void OpenRateAppOnMarket(string urlToMarket) => _feedbackFrontend.OpenRateAppOnMarket(urlToMarket);

        public void ShowDebugScreen() => _backendFrontend.ShowDebugScreen();

        public void ShowAuthorizationScreen() => _backendFrontend.ShowAuthorizationScreen();

        /// <summary>
        /// Starts the promo code screen with a new PromoCodeAction, whereas
        /// ShowLiteralPromoCodeScreen passes on its caller's action.
        /// </summary>
        public void ShowEnterPromocodeScreen() => _promoCodeFrontend.ShowEnterPromocodeScreen(new PromoCodeAction());

        public void ShowLiteralPromoCodeScreen(PromoCodeAction screenAction) => _promoCodeFrontend.ShowEnterPromocodeScreen(screenAction);

        public void ShowSelectCityScreen(bool backNavigationEnabled)
        {
            // The flag is carried to the city screen as the action's CanGoBack.
            _citiesFrontend.ShowSelectCityScreen(new SelectCityAction { CanGoBack = backNavigationEnabled });
        }

        public void ShowSelectLanguageScreen(bool backNavigationEnabled)
        {
            // The flag reaches the language screen the same way, as CanGoBack.
            _languagesFrontend.ShowSelectLanguageScreen(new SelectLanguageAction { CanGoBack = backNavigationEnabled });
        }

        public void ShowLoginWithPhoneScreen() => _userFrontend.ShowLoginWithPhoneScreen();

        public void ShowLinkedAccountsScreen() => _userFrontend.ShowLinkedAccountsScreen();

        /// <summary>
        /// Both main screen requests make the same call with a null argument.
        /// </summary>
        public void ShowMainScreen() => _backendFrontend.ShowMainScreen(null);

        public void ShowMainScreenWithReloading() => _backendFrontend.ShowMainScreen(null);

        /// <summary>
        /// isNecessaryUpdate is not passed on, so every call asks the backend frontend for the same
        /// update.
        /// </summary>
        public void UpdateMainScreen(bool isNecessaryUpdate = false) => _backendFrontend.UpdateMainScreen();

        public void ShowOfferScreen(OfferCard offer) => _offerFrontend.ShowOfferScreen(offer);

        public void ShowMapScreen() => _partnerFrontend.ShowPartnerLocationsScreen();

        /// <summary>
        /// Always opens inside the app, whatever the card's OpenInFullBrowser says;
        /// ShowOpenUrlCardScreen below follows that flag. Both pass the card id.
        /// </summary>
        public void ShowTriggerOpenUrlCardScreen(OpenUrlCard openUrlCard) => OpenUrl(openUrlCard.Url, false, openUrlCard.Id);

        public void ShowMakeCallCardScreen(MakeCallCard makeCallCard) => _makeCallFrontend.ShowMakeCallCardScreen(makeCallCard);

        public void ShowSettingsScreen() => _backendFrontend.ShowSettingsScreen();

        public void ShowOpenUrlCardScreen(OpenUrlCard openUrlCard) => OpenUrl(openUrlCard.Url, openUrlCard.OpenInFullBrowser, openUrlCard.Id);

        /// <summary>
        /// The id is not passed on, so the web view gets the default card id -1.
        /// </summary>
        public void OpenSocialLink(string url, bool openInFullBrowser, string id) => OpenUrl(url, openInFullBrowser);

        public void ShowInviteFriendScreen(InviteFriendCard inviteFriendCard) => _inviteFriendFrontend.ShowInviteFriendScreen(inviteFriendCard);

        public void ShowSectionScreen(ShowSectionAction section) => _backendFrontend.ShowSectionScreen(section);

        public void ShowTechsupportScreen() => _supportFrontend.ShowTechsupportScreen();

        /// <summary>
        /// Each of the two social card screens opens the web view with its own action type, plus
        /// the card's link and id.
        /// </summary>
        public void ShowFollowGroupBelmemexScreen(FollowGroupBelmemexCard followGroupBelmemexCard) =>
            ShowWebView(WebViewDialogFragment.NewInstance(WebViewDialogFragment.ActionType.VkLike, followGroupBelmemexCard.FullLink, followGroupBelmemexCard.Id).Arguments);

        public void ShowFollowTripadvisorScreen(AddReviewTripadvisorCard addReviewTripadvisorCard) =>
            ShowWebView(WebViewDialogFragment.NewInstance(WebViewDialogFragment.ActionType.TripAdvPost, addReviewTripadvisorCard.Link, addReviewTripadvisorCard.Id).Arguments);

        public void ShowQrCodeCardValidationScreen(string textToShowOnValidationScreen, string qrString, LoyaltyCard showQrCodeCard)
        {
            // The arguments are reordered for the loyalty frontend: card, QR string, then the
            // text, followed by the QR code type and null.
            _loyaltyFrontend.ShowQrCodeCardValidationScreen(showQrCodeCard, qrString, textToShowOnValidationScreen, QrCodeType.QrCode, null);
        }

        public void NavigateBack()
        {
            // Calls OnBackPressed on the current activity on the UI thread. When Context is not an
            // activity, nothing happens.
            RunOnUiThread(() => (Context as Android.App.Activity)?.OnBackPressed());
        }

        /// <summary>
        /// Both presses run in one UI-thread action, and each reads Context again. When Context is
        /// not an activity, neither press happens.
        /// </summary>
        public void NavigateBackTwoScreens()
        {
            RunOnUiThread(() =>
            {
                (Context as Android.App.Activity)?.OnBackPressed();
                (Context as Android.App.Activity)?.OnBackPressed();
            });
        }

        public void ClearCache() => _backendFrontend.ClearCache();

        /// <summary>
        /// There is no null check, so GeofencingModule.Instance must be set when the core calls
        /// this.
        /// </summary>
        public void UpdateGeofenceZones() => GeofencingModule.Instance.UpdateGeofenceZones();

        public void ReloadInfoScreen() => _partnerFrontend.ReloadInfoScreen();

        /// <summary>
        /// BioAction gets the negation of CanGoBack: an action with CanGoBack true gives new
        /// BioAction(false).
        /// </summary>
        public void ShowStartBioScreen(CommonAction action) => _userFrontend.ShowStartBioScreen(new BioAction(!action.CanGoBack));

        public void ShowSurveyScreen(ShowSurveyScreenAction action) => _surveysFrontend.ShowSurveyScreen(action);

        public void ShowNotificationSettings() => _backendFrontend.ShowNotificationsSettingsScreen();

        /// <summary>
        /// Opens the document in the in-app web view; the EULA type and the authorization type are
        /// not used.
        /// </summary>
        public void OpenEulaScreenForAuth(EulaType type, string url, LpAuthorizationTypes authType) => OpenUrl(url, false);

        /// <summary>
        /// The updated document opens on the legal document screen, where the guest accepts it.
        /// </summary>
        public void OpenUpdatedEulaScreen(EulaType type, string url)
        {
            // Only PrivacyPolicy maps to the privacy document; every other EULA type opens as
            // terms of use.
            var documentType = type == EulaType.PrivacyPolicy ? DocumentType.PrivacyPolicy : DocumentType.TermsOfUse;
            _legalFrontend.ShowLegalDocumentScreen(new EulaScreenAction { DocumentType = documentType, Url = url });
        }

        public void ShowEulaWasUpdatedScreen(EulaWasUpdatedAction openEula)
        {
            // The type is read now, so the button's callback reports the type this notice was
            // shown for. The notice takes its header, description and button text from the action,
            // and tapping the button hands the type to LpBackend.OnClickedToReadEula.
            var type = openEula.EulaType;
            _legalFrontend.ShowUpdatedNotice(openEula.Header, openEula.Description, openEula.ButtonText, () => LpBackend.Instance.OnClickedToReadEula(type));
        }

        public void ShowEulaError(string errorText) => _legalFrontend.ShowEulaError(errorText);

        /// <summary>
        /// Makes the same call as ShowEnterPromocodeScreen, with a new PromoCodeAction each time.
        /// </summary>
        public void ShowEnterCouponPromocodeScreen() => _promoCodeFrontend.ShowEnterPromocodeScreen(new PromoCodeAction());

    }
}
