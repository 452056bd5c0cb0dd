/*
 * Fetches the device's last known location through a Google API client once the fine location
 * permission is granted through the host BaseActivity. GetLocation builds the client once, then
 * either queries at once or connects and queries from OnConnected. OnStart and OnStop reconnect
 * and disconnect that same client, and do nothing before the first GetLocation. A found location
 * goes to OnFindedLocation, while a refused permission or a missing location goes to OnFailed on
 * the UI thread.
 */
using System;
using Android.Gms.Common.Api;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using SyveTor.Core.Logger;
using TorriDor.Droid.Base.Utils.GoogleApi;
using AndroidX.Fragment.App;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Geofencing
{
    public class AutoDetectorGeoLocation : GoogleApiErrorHandler, GoogleApiClient.IConnectionCallbacks
    {
        private BaseActivity _baseActivity;
        public Action<Android.Locations.Location> OnFindedLocation { get; set; }
        public Action OnFailed { get; set; }

        public AutoDetectorGeoLocation(FragmentActivity activity) : base(activity)
        {
            // The as cast leaves this null for an activity that is not a BaseActivity, and
            // GetLocation calls through it, so the activity must be a BaseActivity.
            _baseActivity = (activity as BaseActivity);
        }

        public void GetLocation()
        {
            _baseActivity.DoSensitiveAction(Android.Manifest.Permission.AccessFineLocation,
            new Action(() =>
            {
                if (GoogleApiClient == null)
                {
                    GoogleApiClient = new GoogleApiClient.Builder(Activity)
                                .AddConnectionCallbacks(this)
                                .AddOnConnectionFailedListener(this)
                                .AddApi(LocationServices.API)
                                .Build();
                }
                // The lookup runs from OnConnected once this connection succeeds, or at once when
                // already connected; connection failures go to the base error handler.
                if (GoogleApiClient.IsConnected)
                    TryFindLocation();
                else
                    GoogleApiClient.Connect();
            }), 
            new Action(() =>
            {
                // On the refused-permission path, OnFailed is posted to the UI thread, just as
                // TryFindLocation does when no location exists.
                Activity.RunOnUiThread(new Action(() =>
                {
                    OnFailed?.Invoke();
                }));
            }),
            null);
        }

        public void OnStart()
        {
            if (GoogleApiClient == null)
                return;

            GoogleApiClient.Connect();
        }

        public void OnStop()
        {
            if (GoogleApiClient == null)
                return;

            GoogleApiClient.Disconnect();
        }

        private void TryFindLocation()
        {
            var myLocation = LocationServices.FusedLocationApi.GetLastLocation(GoogleApiClient);
            if (myLocation == null)
            {
                LpLogger.LOG_E("Google api can't find location");
                Activity.RunOnUiThread(new Action(() =>
                {
                    OnFailed?.Invoke();
                }));
                return;
            }
            // OnFindedLocation is invoked without a null check and on the calling thread, unlike
            // OnFailed, so it must be set before GetLocation runs.
            OnFindedLocation.Invoke(myLocation);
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
