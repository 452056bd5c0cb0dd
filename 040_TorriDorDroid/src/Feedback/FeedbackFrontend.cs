using Android.Content;
using SyveTor.Core.Messages;
using SyveTor.Feedback;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Feedback
{
    public class FeedbackFrontend : AppFrontend, IFeedbackFrontend
    {
        /// <summary>
        /// The leave-feedback message with the partner's question, stars and a comment; asked for
        /// by the guest, so putting it off is not kept as a reminder.
        /// </summary>
        public void ShowLeaveFeedbackScreen()
        {
            MessagesConstructor.CreateLeaveFeedbackAfterBonusCardValidationMessage(FeedbackModule.Instance.AskFeedbackText, false, true);
        }

        public void OpenRateAppOnMarket(string urlToMarket)
        {
            RunOnUiThread(() => Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(urlToMarket))));
        }
    }
}
