/*
 * Gets the device's last known location from the fused location provider and reports it through
 * OnFindedLocation, or reports OnFailed. GetLocation first runs a location permission check. If
 * the check passes, it builds the client on first use and either connects or, when already
 * connected, looks the location up at once. Once connected, OnConnected performs the lookup.
 * Connection failures go to the base error handler. OnStart and OnStop reconnect and disconnect
 * the client only after GetLocation has created it.
 */
using System;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Locations;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using TorriDor.Droid.Menu;
using Android.Gms.Common;
using Android.Support.V4.App;
using Android.App;
using Android.Content;

namespace TorriDor.Droid.Helpers
{
    public class AutoDetectorGeoLocation : GoogleApiErrorHandler, GoogleApiClient.IConnectionCallbacks
    {
        public Action<Android.Locations.Location> OnFindedLocation { get; set; }
        public Action OnFailed { get; set; }

        public AutoDetectorGeoLocation(FragmentActivity activity) : base(activity) { }

        public void GetLocation()
        {
            // The second callback passed here reports failure, posted to the UI thread.
            LpBackend.Instance.Frontend.DoWithPermissionCheck(() =>
            {
                // The client is built once and reused on later calls; only the Connect, or the
                // lookup when already connected, is repeated.
                if (GoogleApiClient==null)
                    GoogleApiClient = new GoogleApiClient.Builder(Activity).AddConnectionCallbacks(this).AddOnConnectionFailedListener(this)
                    .AddApi(LocationServices.API).Build();
                if (GoogleApiClient.IsConnected)
                    TryFindLocation();
                else
                    GoogleApiClient.Connect();
            }, () => { Activity.RunOnUiThread(()=> OnFailed?.Invoke()); }, LpPermission.Location);
        }

        public void OnStart()
        {
            GoogleApiClient?.Connect();
        }

        public void OnStop()
        {
            GoogleApiClient?.Disconnect();
        }

        private void TryFindLocation()
        {
            // GetLastLocation returns the cached last fix rather than requesting a new one, and
            // gives null when none is available.
            var currentLocation = LocationServices.FusedLocationApi.GetLastLocation(GoogleApiClient);
            if (currentLocation == null)
            {
                LpLogger.LOG_E("Google api can't find location");
                Activity.RunOnUiThread(() => OnFailed?.Invoke());
                return;
            }
            // Success is invoked on the current thread, while both failure paths are posted to the
            // UI thread.
            OnFindedLocation.Invoke(currentLocation);
        }

        public void OnConnected(Android.OS.Bundle connectionHint)
        {
            TryFindLocation();
        }

        public void OnConnectionSuspended(int cause)
        {
        }
    }

}
