/*
 * Reports whether Google Play services are usable on this device; only a Success result counts as
 * available.
 */
using Android.Content;
using Android.Gms.Common;

namespace TorriDor.Droid.Base.Utils.GoogleApi
{
    public static class GooglePlayUtils
    {
        public static bool IsPlayServicesAvailable(Context context)
        {
            return GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(context) == ConnectionResult.Success;
        }
    }
}
