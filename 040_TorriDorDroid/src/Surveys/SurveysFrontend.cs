/*
 * Opens the survey screen: the action is packed into a bundle for a new SurveyFragment, which is
 * shown in a container activity started from the root activity, with back navigation taken from
 * the action.
 */
using Android.Content;
using SyveTor.Surveys;
using SyveTor.Surveys.Model;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Surveys
{
    public class SurveysFrontend : AppFrontend, ISurveysFrontend
    {
        public void ShowSurveyScreen(ShowSurveyScreenAction action)
        {
            var canGoBack = action.CanGoBack;
            Context.StartIntentInRootActivity(activity => SurveyFragment.NewInstance(action.ToBundle()).ShowInContainerActivity(activity, canGoBack, true));
        }
    }
}
