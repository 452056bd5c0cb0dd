/*
 * Frontend contract for showing the leave-feedback screen and opening the app-store rating page
 * from a URL.
 */
using SyveTor.Core.Modules;

namespace SyveTor.Feedback
{
    public interface IFeedbackFrontend : IModuleFrontend
    {
        void ShowLeaveFeedbackScreen();
        void OpenRateAppOnMarket(string urlToMarket);
    }
}
