using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Languages.Model;
using SyveTor.Texts;
using System.Threading.Tasks;

namespace SyveTor.Languages
{
    [AnalyticsAttribute]
    public class LanguagesController : BaseModuleController<LanguagesModule, LanguagesModel, ILanguagesFrontend>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LanguagesController"/> class.
        /// </summary>
        /// <param name="frontend">The controller's frontend.</param>
        public LanguagesController(ILanguagesFrontend frontend)
            : base(frontend)
        {
        }

        /// <summary>
        /// Shows the picker with whatever list is already cached; OnChangeLanguage fetches a fresh
        /// list first.
        /// </summary>
        public void ShowSelectLanguageScreen(SelectLanguageAction action)
        {
            Frontend.ShowSelectLanguageScreen(action);
        }

        public async Task OnChangeLanguage(SelectLanguageAction action)
        {
            // Logs the language in use before any change, so a later failure can be traced back to
            // the starting point.
            LpLogger.LOG_I("Change language clicked. Current languageId: " + Model.LastSelectedLanguageId);

            ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);
            // The picker opens only if the fetch succeeded; on failure the indicator is still
            // hidden and nothing else happens.
            if (await LanguagesModule.Instance.GetLanguages())
            {
                Frontend.ShowSelectLanguageScreen(action);
            }

            HideLoadingIndicator();
        }

        /// <summary>
        /// Start language change 
        /// </summary>
        /// <param name="id">New language.</param>
        /// <returns>Async Task object</returns>
        public async Task OnSelectLanguage(int id)
        {
            ShowLoadingIndicator(I18N.PLEASE_WAIT, 1f);

            // The result is not checked, so the steps below run even when the server rejects the
            // change.
            await LanguagesModule.Instance.ChangeLanguage(id);

            HideLoadingIndicator();

            // Together with the reset below, this makes the next sync fetch data again in the new
            // language rather than skipping it as recent.
            CleanProcessesUpdateTime();

            // We need to drop the flag to be sure we will sync after language change
            Core.Engine.Instance.SetFirstSyncWasDoneValue(false);

            LpLogger.LOG_I($"{nameof(OnSelectLanguage)}() going with Engine.Instance.ProceedApp() which would cause StartApp()");

            // ProceedApp restarts the app flow, so this call must come after the sync flag is
            // reset.
            Core.Engine.Instance.ProceedApp(Core.Sync.SyncType.QUICK);
        }
    }
}
