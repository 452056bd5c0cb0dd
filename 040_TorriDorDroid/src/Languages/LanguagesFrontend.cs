/*
 * Shows the language selection screen by passing the action as a bundle to a new
 * SelectLanguageFragment, displayed in a container activity launched from the root activity.
 */
using Android.App;
using Android.Content;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Utils.Androidextensions;
using SyveTor.Languages;
using SyveTor.Languages.Model;

namespace TorriDor.Droid.Languages
{
    public class LanguagesFrontend : AppFrontend, ILanguagesFrontend
    {
        public void ShowSelectLanguageScreen(SelectLanguageAction action)
        {
            // This value is passed as the second argument of ShowInContainerActivity, so the
            // action decides it; the third argument stays true.
            var canGoBack = action.CanGoBack;
            Context.StartIntentInRootActivity(
                activity => SelectLanguageFragment
                    .NewInstance(action.ToBundle())
                    .ShowInContainerActivity(activity, canGoBack, true));
        }
    }

}
