/*
 * Support module that ties together the model, controller and frontend, and formats the engine's
 * last sync attempt time in the current date format.
 */
using SyveTor.Core;
using SyveTor.Core.Modules;
using SyveTor.Core.Utils;

namespace SyveTor.Support
{
    public class SupportModule : ControllableModule<SupportModule, SupportModel, SupportController, ISupportFrontend>
    {
        public string GetLastSyncTimestamp() {
            return LpDateTime.DateToStringCurrentFormat(Engine.Instance.LastSyncTryDateTime);
        }
    }
}
