/*
 * Opens the city picker in the root activity and passes the select-city action on as the screen's
 * arguments.
 */
using SyveTor.Cities;
using SyveTor.Cities.Model;
using TorriDor.Droid.Base;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;

namespace TorriDor.Droid.Cities
{
    public class CitiesFrontend : AppFrontend, ICitiesFrontend
    {
        public void ShowSelectCityScreen(SelectCityAction action)
        {
            // The flag is read here, so the deferred lambda captures it instead of the action.
            var canGoBack = action.CanGoBack;
            Context.StartIntentInRootActivity(
                activity => SelectCityFragment.NewInstance(action.ToBundle()).ShowInContainerActivity(activity, canGoBack));
        }
    }
}
