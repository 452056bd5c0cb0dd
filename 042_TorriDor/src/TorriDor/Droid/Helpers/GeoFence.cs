/*
 * Registers geofencing zones from the geofencing module with the Play Services geofencing API, and
 * receives the resulting entry events. DoUpdateGeofenceZonesAndInitGeofencing builds up to 100
 * circular, never-expiring entry fences. If the client is not yet connected, it connects and
 * returns, and OnConnected then runs the whole method again to do the registration.
 * GeofenceTransitionsIntentService receives transitions through the shared pending intent and
 * passes each triggered zone id back to the module. IsChecked becomes true when the module is
 * disabled or registration requests have been issued, and false after an exception.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Locations;
using Android.OS;
using Android.Support.V4.Content;
using Java.Lang;
using Application = Android.App.Application;
using ConnectionResult = Android.Gms.Common.ConnectionResult;
using Object = Java.Lang.Object;
using SyveTor.Core;
using SyveTor.Geofencing;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;

namespace TorriDor.Droid.Helpers
{
    public class GeoFence : Object, GoogleApiClient.IOnConnectionFailedListener, GoogleApiClient.IConnectionCallbacks, IResultCallback
    {
        private GoogleApiClient _googleApiClient;

        private PendingIntent _mGeofencePendingIntent;

        public bool IsChecked { get; private set; }

        public void DoUpdateGeofenceZonesAndInitGeofencing()
        {
            try
            {
                // Without fine location permission the method returns quietly and leaves IsChecked
                // unchanged, as it also does when both providers are off.
                if(ContextCompat.CheckSelfPermission(Application.Context,Android.Manifest.Permission.AccessFineLocation)!=Permission.Granted)
                    return;

                if (!GeofencingModule.Instance.Enabled)
                {
                    IsChecked = true;
                    return;
                }
                var locationManager = (LocationManager) Application.Context.GetSystemService(Context.LocationService);
                bool isGpsEnabled = locationManager.IsProviderEnabled(LocationManager.GpsProvider);
                bool isNetworkEnabled = locationManager.IsProviderEnabled(LocationManager.NetworkProvider);

                if (!isGpsEnabled && !isNetworkEnabled)
                {
                    LpLogger.LOG_W("Geofence is off");
                    return;
                }

                List<IGeofence> geofences = new List<IGeofence>();

                foreach (var zone in Engine.Instance.GeofencingModule.GeofenceZones)
                {
                    // Play Services allows at most 100 active geofences per app, so zones beyond
                    // the first 100 in enumeration order are not registered.
                    if (geofences.Count >= 100)
                        break;
                    // The zone id becomes the request id, which the intent service hands back to
                    // GeofenceTriggered when the fence fires.
                    IGeofence geofence = new GeofenceBuilder()
                        .SetRequestId(zone.Id.ToString())
                        .SetCircularRegion(zone.Latitude, zone.Longitude, (float) zone.Radius)
                        .SetExpirationDuration(Geofence.NeverExpire)
                        .SetTransitionTypes(Geofence.GeofenceTransitionEnter)
                        .Build();
                    geofences.Add(geofence);
                }

                if (_googleApiClient == null)
                {
                    _googleApiClient = new GoogleApiClient.Builder(Application.Context)
                        .AddConnectionCallbacks(this)
                        .AddOnConnectionFailedListener(this)
                        .AddApi(LocationServices.API).Build();
                }
                // On the first call this connects and stops. Registration happens when OnConnected
                // re-enters this method, which rebuilds the zone list.
                if (!_googleApiClient.IsConnected)
                {
                    _googleApiClient.Connect();
                    return;
                }

                // Removing by the same pending intent clears fences from earlier calls, so
                // repeated updates replace the set instead of adding to it. Both results are
                // logged by OnResult.
                LocationServices.GeofencingApi.RemoveGeofences(_googleApiClient, GetGeofencePendingIntent()).SetResultCallback(this);

                LocationServices.GeofencingApi.AddGeofences(_googleApiClient, GetGeofencingRequest(geofences), GetGeofencePendingIntent()).SetResultCallback(this);

                // Set once the requests are issued, not when they succeed.
                IsChecked = true;
            }
            catch (System.Exception excepion)
            {
                LpLogger.LOG_E("Can't update or init geofences cause of Exception.", excepion);
                IsChecked = false;
            }
        }

        private GeofencingRequest GetGeofencingRequest(List<IGeofence> geofences)
        {
            GeofencingRequest.Builder builder = new GeofencingRequest.Builder();
            // With an initial enter trigger, a device already inside a zone when it is added gets
            // an enter event immediately.
            builder.SetInitialTrigger(GeofencingRequest.InitialTriggerEnter);  
            builder.AddGeofences(geofences);
            return builder.Build();
        }

        private PendingIntent GetGeofencePendingIntent()
        {
            // The cached intent is reused so that the remove and add calls refer to the same
            // pending intent.
            if (_mGeofencePendingIntent != null) return _mGeofencePendingIntent;
            var intent = new Intent(Application.Context, typeof(GeofenceTransitionsIntentService));
            _mGeofencePendingIntent = PendingIntent.GetService(Application.Context, 0, intent, PendingIntentFlags.UpdateCurrent);
            return _mGeofencePendingIntent;
        }


        #region implemented abstract members of GoogleApiClient.OnConnectionFailedListener

        public void OnConnectionFailed(ConnectionResult result)
        {
            LpLogger.LOG_W("Connection to google play services failed. Error code: " + result.ErrorCode + ". Error message: " + result.ErrorMessage);
        }

        #endregion

        #region implemented abstract members of GoogleApiClient.ConnectionCallbacks

        public void OnConnected(Bundle connectionHint)
        {
            DoUpdateGeofenceZonesAndInitGeofencing();
        }

        public void OnConnectionSuspended(int cause)
        {
        }

        #endregion

        public void OnResult(Object result)
        {
            LpLogger.LOG_I("Added geofences with result " +result);
        }
    }

    [Service]
    public class GeofenceTransitionsIntentService : IntentService
    {
        /// <summary>
        /// GeofencingEvent.FromIntent decodes the event that Play Services delivered through the
        /// pending intent.
        /// </summary>
        protected override void OnHandleIntent(Intent intent)
        {
            GeofencingEvent geofencingEvent = GeofencingEvent.FromIntent(intent);
            if (geofencingEvent.HasError)
            {
                string errorMessage = GeofenceStatusCodes.GetStatusCodeString(geofencingEvent.ErrorCode);
                LpLogger.LOG_W($"[Geofence] {errorMessage}");
                return;
            }

            // Only entry transitions are acted on, matching the transition type the fences were
            // registered with.
            if (geofencingEvent.GeofenceTransition == Geofence.GeofenceTransitionEnter)
            {
                foreach (var trigeredGeofence in geofencingEvent.TriggeringGeofences)
                {
                    // The task returned for each triggered zone is not awaited, so the handler
                    // does not wait for the module to finish.
                    GeofencingModule.Instance.GeofenceTriggered(trigeredGeofence.RequestId).ConfigureAwait(false);
                }
            }
        }
    }
}
