using SyveTor.User;
using SyveTor.User.Model;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Main.Authorization;
using TorriDor.Droid.Surveys;

namespace TorriDor.Droid.User
{
    public class UserFrontend : AppFrontend, IUserFrontend
    {
        public void ShowUserProfileScreen()
        {
            Context.StartIntentInRootActivity(activity => UserProfileFragment.NewInstance().ShowInContainerActivity(activity));
        }

        public void ShowLinkedAccountsScreen()
        {
            Context.StartIntentInRootActivity(activity => new LinkedAccountsFragment().ShowInContainerActivity(activity));
        }

        /// <summary>
        /// On the first start the bio screen starts the stack anew, so back does not leave it.
        /// </summary>
        public void ShowStartBioScreen(BioAction action)
        {
            var canGoBack = action.CanGoBack;
            Context.StartIntentInRootActivity(activity => new BioFragment().ShowInContainerActivity(activity, canGoBack));
        }

        /// <summary>
        /// The personal survey is a survey screen whose action reads and saves through the user
        /// module.
        /// </summary>
        public void ShowPersonalSurveyScreen(PersonalSurveyScreenAction action)
        {
            var canGoBack = action.CanGoBack;
            Context.StartIntentInRootActivity(activity => SurveyFragment.NewInstance(action.ToBundle()).ShowInContainerActivity(activity, canGoBack));
        }

        public void ShowRestoreAccountBottomSheet()
        {
            RunOnUiThread(() => new RestoreAccountSheet().TryShowFragment(Context));
        }

        public void ShowEmailAuthScreen(bool showLoginButton)
        {
            Context.StartIntentInRootActivity(activity => EmailAuthFragment.NewInstance(showLoginButton).ShowInContainerActivity(activity));
        }

        /// <summary>
        /// The app's frontend hands the sign-in with a phone number here.
        /// </summary>
        public void ShowLoginWithPhoneScreen()
        {
            Context.StartIntentInRootActivity(activity => new LoginWithPhoneFragment().ShowInContainerActivity(activity));
        }
    }
}
