using Android.Content;
using SyveTor.Feedback;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Feedback
{
    public class FeedbackFrontend : AppFrontend, IFeedbackFrontend
    {
        public void ShowLeaveFeedbackScreen() => NotInApp(nameof(ShowLeaveFeedbackScreen));

        public void OpenRateAppOnMarket(string urlToMarket)
        {
            RunOnUiThread(() => Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(urlToMarket))));
        }
    }
}
