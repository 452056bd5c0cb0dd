/*
 * Builds the widget lists for the settings screens by asking module singletons what is enabled.
 * GenerateMainSettings returns buttons in a fixed order (profile, notifications, city, language,
 * privacy policy, terms of use) and adds each one only when its condition holds.
 * GenerateNotificationSettings returns the toggles for the notification screen. The notifications
 * button is added only when that list would be non-empty, so the two methods must agree on what
 * counts as a notification setting. The legal handlers read LegalModule.Instance when clicked, not
 * when the list is built.
 */
using System.Collections.Generic;
using SyveTor.Cities;
using SyveTor.Cities.Model;
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Geofencing;
using SyveTor.Languages;
using SyveTor.Languages.Model;
using SyveTor.Legal;
using SyveTor.Legal.Model;
using SyveTor.OpenUrl;
using SyveTor.PushNotifications;
using SyveTor.Texts;
using SyveTor.User;
using SyveTor.View;
using Xamarin.Essentials;

namespace SyveTor.Backend.UI.Factories
{
    public static class SettingsViewFactory
    {
        public static IList<LpView> GenerateMainSettings()
        {
            var settingsWidgets = new List<LpView>();


            // The profile button is never added on iOS; on other platforms it appears only for the
            // four partner ids listed.
            if (DeviceInfo.Platform != DevicePlatform.iOS)
            {
                if (Engine.Instance.Configuration.PartnerId == 3077 || Engine.Instance.Configuration.PartnerId == 2605 || Engine.Instance.Configuration.PartnerId == 3164 || Engine.Instance.Configuration.PartnerId == 3162)
                {
                    var zeroEpisodeButton = new LpButton(I18N.NAVIGATION_USER_INFO, () =>
                    {
                        UserModule.Instance.Controller.ShowProfileScreen();
                    }, "[", "");
                    settingsWidgets.Add(zeroEpisodeButton);
                }
            }
            

            // The full notification list is built only to count it, so a device with no push or
            // geofencing toggle gets no empty notifications entry.
            if (GenerateNotificationSettings().Count > 0)
            {
                var notificationsButton = new LpButton(I18N.NOTIFICATIONS, () =>
                {
                    BackendModule.Instance.Controller.OnShowNotificationSettings();
                }, "−", "");
                settingsWidgets.Add(notificationsButton);
            }

            var citiesModule = CitiesModule.Instance;
            if (citiesModule.Enabled)
            {
                // The last argument carries the selected city's name, or null when no city is
                // selected.
                var changeCityButton = new LpButton(I18N.CITY, async () =>
                {
                    await citiesModule.Controller.OnChangeCity(new SelectCityAction{CanGoBack = true});
                }, "<", citiesModule.GetSelectedCity()?.Name);
                settingsWidgets.Add(changeCityButton);
            }

            var languageModule = LanguagesModule.Instance;
            if (languageModule.Enabled)
            {
                var changeLanguageWidget = new LpButton(I18N.LANGUAGE, async () =>
                {
                    await languageModule.Controller.OnChangeLanguage(new SelectLanguageAction{CanGoBack = true});
                }, "W", languageModule.GetSelectedLanguage()?.Name);
                settingsWidgets.Add(changeLanguageWidget);
            }

            if (!string.IsNullOrEmpty(LegalModule.Instance.PrivacyPolicyUrl))
            {
                var privacyPolicyButton = new LpButton(I18N.PRIVACY_POLICY, () =>
                {
                    // When the EULA must be accepted and IsRusEula is false, the click goes to the
                    // legal controller's OnClickedToReadEula with the privacy policy type;
                    // otherwise the stored URL is opened.
                    if (LegalModule.Instance.RequiredToAcceptEula && !LegalModule.Instance.IsRusEula())
                    {
                        LegalModule.Instance.Controller.OnClickedToReadEula(DocumentType.PrivacyPolicy);
                        return;
                    }

                    OpenUrlModule.Instance.Controller.OpenUrl(LegalModule.Instance.PrivacyPolicyUrl, true);
                }, ">", "");
                settingsWidgets.Add(privacyPolicyButton);
            }

            if (!string.IsNullOrEmpty(LegalModule.Instance.TermsOfUseUrl))
            {
                var termsOfUseButton = new LpButton(I18N.TERMS_OF_USE, () =>
                {
                    // Unlike the privacy policy branch, this check ignores IsRusEula: any required
                    // EULA sends terms of use to OnClickedToReadEula.
                    if (LegalModule.Instance.RequiredToAcceptEula)
                    {
                        LegalModule.Instance.Controller.OnClickedToReadEula(DocumentType.TermsOfUse);
                        return;
                    }

                    OpenUrlModule.Instance.Controller.OpenUrl(LegalModule.Instance.TermsOfUseUrl, true);
                }, ">", "");
                settingsWidgets.Add(termsOfUseButton);
            }

            return settingsWidgets;
        }

        public static IList<LpView> GenerateNotificationSettings()
        {
            var settingsWidgets = new List<LpView>();

            // The null check leaves the list without a push toggle, rather than throwing, when the
            // push module has no instance.
            if (PushNotificationsModule.Instance != null && PushNotificationsModule.Instance.IsUnsubscriptionEnabled())
            {
                // The switch starts from the module's current Enabled value and passes each toggle
                // to SetEnabled.
                var switchPush = new LpSwitcher(I18N.WISH_TO_SUBSCRIBE_TO_PUSH_DESCRIPTION, (enable)=>
                {
                    PushNotificationsModule.Instance.SetEnabled(enable);
                }, PushNotificationsModule.Instance.Enabled);

                settingsWidgets.Add(switchPush);
            }

            if (GeofencingModule.Instance != null && GeofencingModule.Instance.AreGeofencesEnabled())
            {
                var switchGeo = new LpSwitcher(I18N.GEOFENCING_SETTING, (enable) =>
                {
                    GeofencingModule.Instance.SetEnable(enable);
                }, GeofencingModule.Instance.Enabled);

                settingsWidgets.Add(switchGeo);
            }

            return settingsWidgets;
        }
    }
}
