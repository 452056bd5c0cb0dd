/*
 * Receives the geofence events sent through the pending intent that GeofenceCallback registers.
 * Error events are logged by their status text, and each enter-triggering geofence's request id,
 * which is the zone Id, is passed to the geofencing module.
 */
using Android.App;
using Android.Content;
using Android.Gms.Location;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Geofencing;
using SyveTor.Geofencing.Model;

namespace TorriDor.Droid.Geofencing
{
    [Service]
    public class GeofenceTransitionsIntentService : IntentService
    {
        protected override void OnHandleIntent(Intent intent)
        {
            GeofencingEvent geofencingEvent = GeofencingEvent.FromIntent(intent);
            if (geofencingEvent.HasError)
            {
                string statusCodeString = GeofenceStatusCodes.GetStatusCodeString(geofencingEvent.ErrorCode);
                LpLogger.LOG_W("[Geofence] " + statusCodeString);
            }
            else
            {
                if (geofencingEvent.GeofenceTransition != 1)
                    return;
                foreach (var geofence in geofencingEvent.TriggeringGeofences)
                    BaseModule<GeofencingModule, GeofencingModel>.Instance.GeofenceTriggered(geofence.RequestId).ConfigureAwait(false);
            }
        }
    }
}
