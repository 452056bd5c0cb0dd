/*
 * Declares a three-value enum for where question changes come from, and the user module's frontend
 * interface, whose methods open the profile, linked accounts, bio, personal survey and
 * restore-account screens.
 */
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.User.Model;
using SyveTor.User.Tasks;

namespace SyveTor.User
{
    public enum QuestionChangesTypes
    {
        Server,
        Client,
        None
    }
    
    public partial interface IUserFrontend : IModuleFrontend
    {
        void ShowUserProfileScreen();
        void ShowLinkedAccountsScreen();
        void ShowStartBioScreen(BioAction action);
        void ShowPersonalSurveyScreen(PersonalSurveyScreenAction action);
        void ShowRestoreAccountBottomSheet();
    }
}
