/*
 * Builds the settings lists of views from live backend and partner state. Each entry is added only
 * when its feature flag, backend check or non-empty URL allows it, so the list may be empty. The
 * order of the Add calls is the order of the returned list. Click delegates read the partner's
 * legal settings when they run, not when the list is built.
 */
using System.Collections.Generic;
using SyveTor.Core.Model;
using SyveTor.Core.Texts;

namespace SyveTor.Core.UI
{
    public static class SettingsViewFactory
    {
        public static IList<LpView> GenerateMainSettings()
        {
            var result = new List<LpView>();
            if (LpBackend.Instance.IsFeatureActive("show-pis-on-info-screen"))
            {
                result.Add(new LpButton(I18N.NAVIGATION_USER_INFO, () => LpBackend.Instance.OnClickedChangePersonalInfo(), "["));
            }
            // Builds the whole notification list only to count it, so the Notifications entry
            // appears only when at least one switcher would; those backend checks run again here.
            if (GenerateNotificationSettings().Count > 0)
            {
                result.Add(new LpButton(I18N.NOTIFICATIONS, () => LpBackend.Instance.Frontend.ShowNotificationSettings(), "−"));
            }
            if (LpBackend.Instance.NeedToShowChangeCityButton())
            {
                result.Add(new LpButton(I18N.CITY, () => LpBackend.Instance.OnClickedChangeCityOnInfoScreen(), "<", LpBackend.Instance.GetSelectedCityName()));
            }
            if (LpBackend.Instance.NeedToShowChangeLanguageButton())
            {
                result.Add(new LpButton(I18N.LANGUAGE, () => LpBackend.Instance.OnClickedChangeLanguageOnInfoScreen(), "W", LpBackend.Instance.GetSelectedLanguageName()));
            }

            // A null or empty URL leaves its legal entry out entirely.
            if (!string.IsNullOrEmpty(Engine.Instance.Partner.Legal.PrivacyPolicyUrl))
            {
                result.Add(new LpButton(I18N.PRIVACY_POLICY,
                    delegate
                    {
                        // The privacy policy opens the EULA screen only when acceptance is
                        // required and IsRusEula is false; in every other case the URL opens
                        // directly.
                        if (Engine.Instance.Partner.Legal.RequiredToAcceptEula && !Engine.Instance.Partner.Legal.IsRusEula())
                        {
                            LpBackend.Instance.Frontend.OpenUpdatedEulaScreen(EulaType.PrivacyPolicy, Engine.Instance.Partner.Legal.PrivacyPolicyUrl);
                            return;
                        }

                        LpBackend.Instance.Frontend.OpenUrl(Engine.Instance.Partner.Legal.PrivacyPolicyUrl);
                    }, ">"));
            }

            if (!string.IsNullOrEmpty(Engine.Instance.Partner.Legal.TermsOfUseUrl))
            {
                result.Add(new LpButton(I18N.TERMS_OF_USE,
                    delegate
                    {
                        // Unlike the privacy policy, there is no IsRusEula check here, so any
                        // partner requiring acceptance gets the EULA screen for the terms.
                        if (Engine.Instance.Partner.Legal.RequiredToAcceptEula)
                        {
                            LpBackend.Instance.Frontend.OpenUpdatedEulaScreen(EulaType.TermsOfUse, Engine.Instance.Partner.Legal.TermsOfUseUrl);
                            return;
                        }

                        LpBackend.Instance.Frontend.OpenUrl(Engine.Instance.Partner.Legal.TermsOfUseUrl);
                    }, ">"));
            }

            return result;
        }

        public static IList<LpView> GenerateNotificationSettings()
        {
            var result = new List<LpView>();
            if (LpBackend.Instance.IsFeatureActive("unsubscribe-for-push-button"))
            {
                // The switch starts at the current push subscription state, and each toggle passes
                // the new value to the backend handler.
                result.Add(new LpSwitcher(I18N.WISH_TO_SUBSCRIBE_TO_PUSH_DESCRIPTION, enable => LpBackend.Instance.OnClickedChangePushSubscriptionStatusButtonOnInfoScreen(enable), LpBackend.Instance.IsSubscribedToPush));
            }

            if (LpBackend.Instance.IsGeofencingEnabled())
            {
                // The same backend property supplies the starting state and receives each toggled
                // value directly.
                result.Add(new LpSwitcher(I18N.GEOFENCING_SETTING, (bool enable) => LpBackend.Instance.IsSubscribedToGeofencing = enable, LpBackend.Instance.IsSubscribedToGeofencing));
            }

            return result;
        }
    }
}
