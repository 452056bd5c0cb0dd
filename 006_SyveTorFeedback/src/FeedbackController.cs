/*
 * Handles a tap on a feedback card, or the OK button of a feedback server message, by asking the
 * frontend to show the leave-feedback screen.
 */
using SyveTor.Core.Modules;

namespace SyveTor.Feedback
{
    /// <summary>
    /// Feedback controller.
    /// </summary>
    public class FeedbackController : BaseModuleController<FeedbackModule, FeedbackModel, IFeedbackFrontend>
    {
        public FeedbackController(IFeedbackFrontend frontend) : base(frontend)
        {
        }

        public void OnClickedCard()
        {
            Frontend.ShowLeaveFeedbackScreen();
        }
    }
}
