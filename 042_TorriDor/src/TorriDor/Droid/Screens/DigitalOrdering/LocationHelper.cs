/*
 * Checks whether the device can provide the location that the map screen needs, and turns Play
 * services' callback-based settings check into a Task<bool>. CheckLocationSettings registers this
 * object as both success and failure listener on the settings task, and both listeners complete
 * the same pending source.
 */
using Android.App;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Gms.Tasks;
using Android.Locations;
using SyveTor.Core.Logger;
using Java.Lang;
using System.Threading.Tasks;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class LocationHelper : Object,
        IOnSuccessListener, IOnFailureListener
    {
        public const int RequestCheckSettings = 1011;
        private readonly Activity _activity;
        /// <summary>
        /// Replaced on each CheckLocationSettings call, so only the latest check is completed
        /// through it.
        /// </summary>
        private TaskCompletionSource<bool> _tcs;

        public LocationHelper(Activity activity)
        {
            _activity = activity;
        }
        
        public bool IsLocationEnabled()
        {
            var lm = _activity.GetSystemService(Android.Content.Context.LocationService) as LocationManager;
            // Only the GPS provider counts. A device with network location alone enabled reports
            // false.
            return lm != null && lm.IsProviderEnabled(LocationManager.GpsProvider);
        }
        
        public Task<bool> CheckLocationSettings(LocationRequest locationRequest)
        {
            _tcs = new TaskCompletionSource<bool>();
            var builder = new LocationSettingsRequest.Builder();
            builder.AddLocationRequest(locationRequest);
            var client = LocationServices.GetSettingsClient(_activity);
            var task = client.CheckLocationSettings(builder.Build());
            task.AddOnSuccessListener(this);
            task.AddOnFailureListener(this);
            return _tcs.Task;
        }
        
        public  void OnSuccess(Object result)
        {
            var response = result as LocationSettingsResponse;
            // True only when the response says GPS is usable. A missing response gives false.
            _tcs.TrySetResult(response?.LocationSettingsStates.IsGpsUsable == true);
        }

        public  void OnFailure(Java.Lang.Exception e)
        {
            if (e is ResolvableApiException apiException)
            {
                try
                {       
                    // Shows the system dialog that asks the user to change location settings. Its
                    // outcome goes to the activity's result handler under request code 1011, not
                    // to this task.
                    apiException.StartResolutionForResult(_activity, RequestCheckSettings);
                }
                catch (Android.Content.IntentSender.SendIntentException) { }
            }
            else
            {
                LpLogger.LOG_E("CheckLocationSettings", e);
            }
            // The task ends with false even when a resolution dialog was shown. A later successful
            // change needs a new check or a new update request.
            _tcs.TrySetResult(false);
        }
    }
}
