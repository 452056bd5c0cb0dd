/*
 * Starts TechSupportActivity from the frontend's context, with the start posted to the UI thread.
 */
using Android.Content;
using SyveTor.Support;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Support
{
    public class SupportFrontend : AppFrontend, ISupportFrontend
    {
        public void ShowTechsupportScreen() => RunOnUiThread(() => Context.StartActivity(new Intent(Context, typeof(TechSupportActivity))));
    }
}
