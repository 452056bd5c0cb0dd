/*
 * On device boot, re-registers the geofence zones through the geofencing module, but only when
 * Google Play services are reported available.
 */
using Android.App;
using Android.Content;
using SyveTor.Core.Modules;
using SyveTor.Geofencing;
using SyveTor.Geofencing.Model;
using TorriDor.Droid.Base.Utils.GoogleApi;

namespace TorriDor.Droid.Geofencing
{
    [BroadcastReceiver(Exported = false)]
    [IntentFilter(new string[] { Android.Content.Intent.ActionBootCompleted })]
    public class GeofenceBootReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            if (GooglePlayUtils.IsPlayServicesAvailable(context))
                BaseModule<GeofencingModule, GeofencingModel>.Instance.UpdateGeofenceZones();
        }
    }
}
