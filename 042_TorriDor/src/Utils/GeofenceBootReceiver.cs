/*
 * After the device finishes booting, geofence zones are asked to update through the backend. This
 * happens only when Google Play Services is usable; otherwise a warning is logged. The attributes
 * register the receiver for the boot-completed broadcast.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.OS;
using SyveTor.Core.Logger;

namespace Utils
{
    [BroadcastReceiver]
    [IntentFilter(new[] { Intent.ActionBootCompleted })]
    public class GeofenceBootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(context) == ConnectionResult.Success)
                SyveTor.Core.LpBackend.Instance.Frontend.UpdateGeofenceZones();
            else
                LpLogger.LOG_W("Can't init or update geofence zones, because Google Play Services are not available.");
        }
    }
}
