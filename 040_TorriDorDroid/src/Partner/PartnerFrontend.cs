using Android.Content;
using SyveTor.Partner;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Partner
{
    public class PartnerFrontend : AppFrontend, IPartnerFrontend
    {
        public void ShowInfoScreen() => RunOnUiThread(() => Context.StartActivity(new Intent(Context, typeof(InfoActivity))));

        public void ShowPartnerLocationsScreen() => RunOnUiThread(() => Context.StartActivity(new Intent(Context, typeof(PartnerLocationsActivity))));

        /// <summary>
        /// The info screen, when it shows, takes the partner's info anew.
        /// </summary>
        public void ReloadInfoScreen() => RunOnUiThread(() => (Context as InfoActivity)?.Reload());
    }
}
