/*
 * Registers the geofencing module's zones with the Google Play geofencing API so that enter events
 * reach GeofenceTransitionsIntentService. On a first run UpdateGeofenceZones is entered twice: the
 * first call builds and connects the API client and returns, then OnConnected calls it again, and
 * that call replaces the registered set by removing and adding geofences against one cached
 * pending intent. The _isChecked flag stops further work once registration is issued or the module
 * is found disabled. A missing permission, disabled providers, a failed connection or an exception
 * leave it false, so a later call tries again.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Geofencing;
using SyveTor.Geofencing.Model;
using AndroidX.Core.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Gms.Common;
using Android.OS;
using Android.App;
using Manifest = Android.Manifest;

namespace TorriDor.Droid.Geofencing
{
    public class GeofenceCallback : Java.Lang.Object, GoogleApiClient.IOnConnectionFailedListener, GoogleApiClient.IConnectionCallbacks, IResultCallback, IGeofencingCallBack
    {
        private Android.Gms.Common.Apis.GoogleApiClient _googleApiClient;
        private PendingIntent _mGeofencePendingIntent;
        /// <summary>
        /// True once geofences are requested or the module is found disabled; it is not cleared on
        /// success, so zone changes after that are not pushed by this instance.
        /// </summary>
        private bool _isChecked;

        private static Context Context => Android.App.Application.Context;

        public void UpdateGeofenceZones()
        {
            if (this._isChecked)
                return;
            try
            {
                if (ContextCompat.CheckSelfPermission(Context, Manifest.Permission.AccessFineLocation) != Permission.Granted)
                    return;
                GeofencingModule instance = BaseModule<GeofencingModule, GeofencingModel>.Instance;
                if (!instance.Enabled)
                {
                    this._isChecked = true;
                }
                else
                {
                    LocationManager systemService = (LocationManager)Context.GetSystemService(Context.LocationService);
                    bool gpsEnabled = systemService.IsProviderEnabled(LocationManager.GpsProvider);
                    bool networkEnabled = systemService.IsProviderEnabled(LocationManager.NetworkProvider);
                    if (!gpsEnabled && !networkEnabled)
                    {
                        LpLogger.LOG_W("Geofence is off");
                    }
                    else
                    {
                        int registeredCount = 0;
                        List<IGeofence> geofences = new List<IGeofence>();
                        // Only the first 100 zones in module order are taken; with 130 zones, the
                        // loop builds 100 geofences and breaks on the 101st.
                        foreach (GeofenceZone geofenceZone in BaseModule<GeofencingModule, GeofencingModel>.Instance.GeofenceZones)
                        {
                            if (registeredCount < 100)
                            {
                                GeofenceBuilder geofenceBuilder = new GeofenceBuilder();
                                registeredCount++;
                                // The zone Id becomes the request id that
                                // GeofenceTransitionsIntentService later hands back; the zone never
                                // expires and only enter transitions are asked for.
                                IGeofence geofence = geofenceBuilder.SetRequestId(geofenceZone.Id.ToString()).SetCircularRegion(geofenceZone.Latitude, geofenceZone.Longitude, geofenceZone.Radius).SetExpirationDuration(Geofence.NeverExpire).SetTransitionTypes(Geofence.GeofenceTransitionEnter).Build();
                                geofences.Add(geofence);
                            }
                            else
                                break;
                        }
                        GoogleApiClient googleApiClient = this._googleApiClient;
                        // When not yet connected, the list just built is dropped and the client,
                        // created on first need, connects; OnConnected then re-enters this method,
                        // which rebuilds the list and takes the else branch.
                        if (!(googleApiClient != null ? googleApiClient.IsConnected : false))
                        {
                            if (this._googleApiClient == null)
                            {
                                this._googleApiClient = new Android.Gms.Common.Apis.GoogleApiClient.Builder(Context).AddConnectionCallbacks(this).AddOnConnectionFailedListener(this).AddApi(LocationServices.API).Build();
                            }
                            this._googleApiClient.Connect();
                        }
                        else
                        {
                            // Both calls use the same cached pending intent, so removing by it
                            // clears the set registered earlier before the new set is added; each
                            // result is only logged by OnResult.
                            LocationServices.GeofencingApi.RemoveGeofences(this._googleApiClient, GetGeofencePendingIntent()).SetResultCallback(this);
                            LocationServices.GeofencingApi.AddGeofences(this._googleApiClient, GetGeofencingRequest(geofences), GetGeofencePendingIntent()).SetResultCallback(this);
                            // The flag is set when the requests are issued, not when OnResult
                            // reports their outcome.
                            this._isChecked = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LpLogger.LOG_E("Can't update or init geofences cause of Exception.", ex);
                // Clearing the flag lets the next call retry from the start.
                this._isChecked = false;
            }
        }

        private GeofencingRequest GetGeofencingRequest(List<IGeofence> geofences)
        {
            GeofencingRequest.Builder builder = new GeofencingRequest.Builder();
            // 1 is the value of GeofencingRequest.InitialTriggerEnter, so a device already inside
            // a zone gets an enter event at registration.
            builder.SetInitialTrigger(1);
            builder.AddGeofences(geofences);
            return builder.Build();
        }

        private PendingIntent GetGeofencePendingIntent()
        {
            if ((_mGeofencePendingIntent != null))
                return this._mGeofencePendingIntent;
            Intent intent = new Intent(Context, typeof(GeofenceTransitionsIntentService));
            // Request code 0 with UpdateCurrent gives the same service intent each time, and
            // caching it keeps remove and add aimed at one target.
            this._mGeofencePendingIntent = PendingIntent.GetService(Context, 0, intent, PendingIntentFlags.UpdateCurrent);
            return this._mGeofencePendingIntent;
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            // Failure is only logged; _isChecked stays false, so the next UpdateGeofenceZones call
            // finds the client disconnected and calls Connect again.
            LpLogger.LOG_W("Connection to google play services failed. Error code: " + result.ErrorCode + ". Error message: " + result.ErrorMessage);
        }

        public void OnConnected(Bundle connectionHint)
        {
            UpdateGeofenceZones();
        }

        public void OnConnectionSuspended(int cause)
        {
        }

        public void OnResult(Java.Lang.Object result)
        {
            LpLogger.LOG_I("Added geofences with result " + result);
        }
    }
}
