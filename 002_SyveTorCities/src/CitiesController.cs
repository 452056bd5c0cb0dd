/*
 * Drives the city-selection flow for the UI. It can open the selection screen directly, or first
 * refresh the city list behind a loading indicator. When the user picks an id, it asks the module
 * to switch city, resets the engine's sync state and starts the app flow again.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Cities.Model;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Texts;

namespace SyveTor.Cities
{
    [Analytics]
    public class CitiesController : BaseModuleController<CitiesModule, CitiesModel, ICitiesFrontend>
    {
        public CitiesController(ICitiesFrontend frontend) : base(frontend) { }

        public void ShowSelectCityScreen(SelectCityAction action)
        {
            Frontend.ShowSelectCityScreen(action);
        }

        public async Task OnChangeCity(SelectCityAction action)
        {
            LpLogger.LOG_I($"Change city clicked. Current city: {Model.LastSelectedCityId}");
            ShowLoadingIndicator(I18N.PLEASE_WAIT);

            // The screen opens only when the cities request reports success; the indicator is
            // hidden either way.
            if (await CitiesModule.Instance.GetCities())
            {
                Frontend.ShowSelectCityScreen(action);
            }

            HideLoadingIndicator();
        }

        public async Task OnSelectCity(int id)
        {
            ShowLoadingIndicator(I18N.PLEASE_WAIT);

            await Module.ChangeCity(id);
            HideLoadingIndicator();

            // The first-sync flag and process update times are reset before ProceedApp, so they
            // are already cleared when the app starts again for the new selection.
            Core.Engine.Instance.SetFirstSyncWasDoneValue(false);
            CleanProcessesUpdateTime();

            LpLogger.LOG_I("OnSelectCity() going with Engine.Instance.ProceedApp() which would cause StartApp()");
            Core.Engine.Instance.ProceedApp();
        }
    }
}
