/*
 * Implements the backend's calls into the Android UI. Each Show method hands a lambda to
 * Context.StartIntentInRootActivity, and that lambda puts a new fragment into the container
 * activity it is given. The other members work with the clipboard, the web view cache, the
 * Facebook login session, the system settings screen and the current activity's Handler. The
 * inherited Context is the one piece of state they share: they start activities, cast to the
 * current activity or reach system services through it.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using TorriDor.Droid.Main.Authorization;
using TorriDor.Droid.Main.MainScreen;
using TorriDor.Droid.Settings;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Utils.WebHelpers;
using TorriDor.Droid.Images;
using TorriDor.Droid.Utils.Androidextensions;
using SyveTor.Backend;
using SyveTor.Content.Actions;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Partner.Model;
using SyveTor.User;
using Xamarin.Facebook.Login;
using Java.IO;

namespace TorriDor.Droid.Main 
{
    public class BackendFrontend : AppFrontend, IBackendFrontend
    {
        public void ShowSlideshowScreen()
        {
            Context.StartIntentInRootActivity(activity =>
            {
                // The slideshow and splash screens pass needFinish: true, but the authorization
                // and main screens do not, so changing this flag changes how these entry screens
                // are shown.
                new NewSlideShowFragment().ShowInContainerActivity(activity, animated: false, needFinish: true);
            });
        }

        public void ShowAuthorizationScreen()
        {
            Context.StartIntentInRootActivity(activity =>
            {
                AuthorizationFragment.NewInstance().ShowInContainerActivity(activity, animated: false);
            });
        }

        public void ShowSplashScreen()
        {
            Context.StartIntentInRootActivity(activity =>
            {
                new SplashScreenFragment().ShowInContainerActivity(activity, animated: false, needFinish: true);
            });
        }

        /// <summary>
        /// The main screen, then what the core runs on it (an initial action such as a link's
        /// coupon).
        /// </summary>
        public void ShowMainScreen(Action completion)
        {
            Context.StartIntentInRootActivity(activity =>
            {
                MainScreenFragment.NewInstance().ShowInContainerActivity(activity, animated: false);
                // A null completion is skipped, so the main screen is shown with no follow-up
                // action.
                if (completion != null)
                {
                    // Task.Run runs the completion on a thread-pool thread after the fragment call
                    // returns, so any view work inside it must get back to the Android main thread
                    // itself.
                    Task.Run(completion);
                }
            });
        }

        public void ShowSectionScreen(ShowSectionAction section)
        {
            Context.StartIntentInRootActivity(activity =>
            {
                // The section action is turned into a Bundle with ToBundle and handed to
                // NewInstance, so all data the fragment needs has to survive that conversion.
                SectionFragment.NewInstance(section.ToBundle()).ShowInContainerActivity(activity);
            });
        }

        public void ShowSettingsScreen()
        {
            Context.StartIntentInRootActivity(activity =>
            {
                new SettingsFragment().ShowInContainerActivity(activity);
            });
        }

        public void ShowNotificationsSettingsScreen()
        {
            Context.StartIntentInRootActivity(activity =>
            {
                new NotificationSettingsFragment().ShowInContainerActivity(activity);
            });
        }

        public void ShowDebugScreen()
        {
        }

        public void CopyPublicId(string publicId)
        {
            // The clipboard service comes from the application context, and the cast assumes the
            // service returned is a ClipboardManager.
            var clipboardManager =
                (ClipboardManager) Android.App.Application.Context.GetSystemService(Context.ClipboardService);

            var clipData = ClipData.NewPlainText(
                "PublicId",
                publicId
            );

            // Setting PrimaryClip replaces whatever the clipboard held with the "PublicId"
            // plain-text clip.
            clipboardManager.PrimaryClip = clipData;
        }

        public void UpdateMainScreen()
        {
            // If Context is not a BaseActivity, the cast yields null and the update request is
            // dropped without error.
            BaseActivity activity = Context as BaseActivity;
            
            if (activity != null)
            {
                // Only Arg1 is set, so the activity's Handler must tell this request apart by the
                // value 102.
                Message msg = new Message { Arg1 = 102 };
                activity.Handler.SendMessage(msg);
            }
        }

        public void ClearCache()
        {
            // The web view cache is cleared before the logout, so it is cleared even if the logout
            // then fails.
            LpWebClient.ClearWebViewCache();

            // Both Java and .NET exceptions from the Facebook logout are logged and swallowed, so
            // ClearCache does not throw because of the logout.
            try
            {
                LoginManager.Instance.LogOut();
            }
            catch (Java.Lang.Exception ex)
            {
                LpLogger.LOG_E("BackendFrontend:ClearCache ", ex);
            }
            catch (global::System.Exception ex)
            {
                LpLogger.LOG_E("BackendFrontend:ClearCache ", ex);            }
        }

        public void OpenCheckConnectionSettings()
        {
            Context.StartActivity(new Intent("android.settings.WIRELESS_SETTINGS"));
        }

        public void ProceedLaunchApp()
        {
            // The placeholder image is saved only when the user has no profile image, so an
            // existing image is left as is.
            if (UserModule.Instance.UserProfileImage == null)
                ImageShower.SaveUserProflePlaceHolder(Context);
        }

        public bool Logout(LpAuthorizationType type)
        {
            // Only the Facebook type leads to a LoginManager logout; other types change nothing
            // here, and true is returned in every case.
            switch (type)
            {
                case LpAuthorizationType.Facebook:
                    LoginManager.Instance.LogOut();
                    break;
            }
            return true;
        }


        public ApplicationScreenType ApplicationScreenType
        {
            get { return Base.Screencontroller.ScreenController.Instance.CurrentScreenType; }
        }

        public void SetRtlForAppIfNeeded()
        {
        }

        public void ShowAuthorizationScreenFromSideBar()
        {
            Context.StartIntentInRootActivity(activity =>
            {
                AuthorizationFragment.NewInstance().ShowInContainerActivity(activity);
            });
        }

        /// <summary>
        /// No client id is kept on this side: the lookup returns null, and the save and delete
        /// members have empty bodies.
        /// </summary>
        public string TryGetClientIdFromKeychain()
        {
            return null;
        }

        public void SaveClientIdToKeychain(string clientId)
        {
        }

        public void DeleteClientIdFromKeychain()
        {
        }
    }
}
