using SyveTor.User;
using SyveTor.User.Model;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.User
{
    public class UserFrontend : AppFrontend, IUserFrontend
    {
        public void ShowUserProfileScreen() => NotInApp(nameof(ShowUserProfileScreen));

        public void ShowLinkedAccountsScreen() => NotInApp(nameof(ShowLinkedAccountsScreen));

        public void ShowStartBioScreen(BioAction action) => NotInApp(nameof(ShowStartBioScreen));

        public void ShowPersonalSurveyScreen(PersonalSurveyScreenAction action) => NotInApp(nameof(ShowPersonalSurveyScreen));

        public void ShowRestoreAccountBottomSheet() => NotInApp(nameof(ShowRestoreAccountBottomSheet));

        public void ShowEmailAuthScreen(bool showLoginButton) => NotInApp(nameof(ShowEmailAuthScreen));
    }
}
