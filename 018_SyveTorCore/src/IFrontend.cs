/*
 * Declares the platform UI that the shared code drives. It covers screen navigation, building
 * dialogs, loading indicators and popups, and opening URLs, calls and system settings. It also
 * covers cache and geofence refreshes and module setup. Message factories take a model message and
 * return an IMessage, or a richer subtype from which the caller reads the user's answer. Screen
 * methods receive the card, action or agreement data to display, and GetCurrentScreenType reports
 * which ApplicationScreenType is in front.
 */
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Content.Actions;
using SyveTor.Core.Utils;
using SyveTor.InviteFriend.Model;
using SyveTor.Loyalty.Model;
using SyveTor.MakeCall.Model;
using SyveTor.Maps.Model;
using SyveTor.OpenUrl.Model;
using SyveTor.Partner.Model;
using SyveTor.PromoCode.Actions;
using SyveTor.Surveys.Model;
using System.Collections.Generic;

using SyveTor.Offer.Model;

namespace SyveTor.Core
{
    public interface IFrontend
    {
        ApplicationScreenType GetCurrentScreenType();

        /// <summary>
        /// Each factory returns an IMessage exposing Show, Dismiss and ReadyToBeShown; the
        /// selection and feedback factories return subtypes that also expose the entered answers,
        /// such as the selector string or the star rating, text and outlet id.
        /// </summary>
        Messages.IMessage CreatePlainTextMessage(Messages.Message message);

        Messages.IMessageSelectAnswer CreateMessageWithSelection(Messages.PlainSelectorMessage message);

        Messages.IMessageWithStarsAndTextField CreateLeaveFeedbackMessage(Messages.LeaveFeedbackMessage message);

        void ShowInfoScreen();

        Messages.IMessage CreateTieredLoyaltyMessage(Messages.TieredLoyaltyMessage message);

        Messages.IMessage CreateTextWithCardMessage(Messages.TextWithCardMessage message);

        Messages.IMessage CreatePointsWithTextMessage(Messages.TextWithPointsMessage message);

        Messages.IMessage CreateActionSheetMessage(Messages.ActionSheetMessage message);

        Messages.IMessage CreateHintMessage(Messages.HintMessage message);

        Messages.IMessage CreateChooserMessage(Messages.ChooserMessage message);

        void SetTextFieldError(string error, Utils.TextFieldErrorType type);

        void ShowPopup(string text);

        void ShowLoadingIndicator(string text);

        void ShowPosOnMapCardScreen(OutletsCard posOnMapCard);

        void ShowLoadingScreen();

        void HideLoadingIndicator();

        void MakeCall(string phone);

        void ShowUserProfileScreen();

        /// <summary>
        /// A caller with no related card omits cardId, which then arrives as -1; isSecured likewise
        /// arrives as false unless passed.
        /// </summary>
        void OpenUrl(string url, bool openInFullBrowser, int cardId = -1, bool isSecured = false);

        void OpenCheckConnectionSettings();

        void OpenPermissionsSettings();

        void OpenRateAppOnMarket(string urlToMarket);

        void ShowDebugScreen();

        void ShowAuthorizationScreen();

        void ShowEnterPromocodeScreen();

        void ShowLiteralPromoCodeScreen(PromoCodeAction screenAction);

        void ShowSelectCityScreen(bool backNavigationEnabled);

        void ShowSelectLanguageScreen(bool backNavigationEnabled);

        void ShowLoginWithPhoneScreen();

        void ShowLinkedAccountsScreen();

        void ShowMainScreen();

        void ShowMainScreenWithReloading();

        void UpdateMainScreen(bool isNecessaryUpdate = false);

        void ShowOfferScreen(OfferCard offer);

        void ShowMapScreen();

        void ShowTriggerOpenUrlCardScreen(OpenUrlCard openUrlCard);

        void ShowMakeCallCardScreen(MakeCallCard makeCallCard);

        void ShowSettingsScreen();

        void ShowOpenUrlCardScreen(OpenUrlCard openUrlCard);

        void OpenSocialLink(string url, bool openInFullBrowser, string id);

        void ShowInviteFriendScreen(InviteFriendCard inviteFriendCard);

        void ShowSectionScreen(ShowSectionAction section);

        void ShowTechsupportScreen();

        void ShowFollowGroupBelmemexScreen(FollowGroupBelmemexCard followGroupBelmemexCard);

        void ShowFollowTripadvisorScreen(AddReviewTripadvisorCard addReviewTripadvisorCard);

        /// <summary>
        /// Receives both the text shown on the validation screen and the QR string separately,
        /// together with the LoyaltyCard being validated.
        /// </summary>
        void ShowQrCodeCardValidationScreen(string textToShowOnValidationScreen, string qrString, LoyaltyCard showQrCodeCard);

        void NavigateBack();

        void NavigateBackTwoScreens();

        void ClearCache();

        void UpdateGeofenceZones();

        void ReloadInfoScreen();

        /// <summary>
        /// Returns the platform's IModule instances, each of which reports its ModuleType through
        /// its Type property.
        /// </summary>
        IEnumerable<IModule> InitModules();

        void ShowStartBioScreen(CommonAction action);

        void ShowSurveyScreen(ShowSurveyScreenAction action);

        void ShowNotificationSettings();

        /// <summary>
        /// Unlike OpenUpdatedEulaScreen, this variant also takes an LpAuthorizationTypes value
        /// alongside the EulaType and url.
        /// </summary>
        void OpenEulaScreenForAuth(EulaType type, string url, LpAuthorizationTypes authType);

        void OpenUpdatedEulaScreen(EulaType type, string url);

        void ShowEulaWasUpdatedScreen(EulaWasUpdatedAction openEula);

        void ShowEulaError(string errorText);

        void ShowEnterCouponPromocodeScreen();
    }
}
