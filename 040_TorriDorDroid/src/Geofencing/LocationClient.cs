/*
 * Wraps the fused location provider to hand the last known location to OnLocation. Static helpers
 * format the distance between two locations and turn an outlet's coordinates into a Location.
 */
using Android.App;
using Android.Gms.Location;
using Android.Gms.Tasks;
using SyveTor.Core.Model;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Texts;
using Android.Locations;
using Java.Lang;
using System;

namespace TorriDor.Droid.Geofencing
{
    public class LocationClient : Java.Lang.Object, IOnSuccessListener
    {
        private FusedLocationProviderClient _fusedLocationClient;

        public Action<Android.Locations.Location> OnLocation;

        public LocationClient(Activity activity)
        {
            _fusedLocationClient = LocationServices.GetFusedLocationProviderClient(activity);
        }

        public LocationClient GetLastLocation(Activity activity)
        {
            _fusedLocationClient.LastLocation.AddOnSuccessListener(activity, this);
            return this;
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            // A null result, when no last location is known, fails this type test, so OnLocation
            // is simply not called.
            if (result is Android.Locations.Location)
            {
                OnLocation?.Invoke(result as Android.Locations.Location);
            }
        }

        public static string GetDistanceLocation(Android.Locations.Location first, Android.Locations.Location second)
        {
            if (first == null || second == null)
                return "";

            // DistanceTo gives metres, so 2500 m becomes 2.5 before I18N formats it.
            return I18N.FormattedDistance(first.DistanceTo(second) / 1000);
        }

        public static Location GetOutletLocation(DOOutlet outlet) => GetOutletLocation(outlet.Outlet);

        public static Location GetOutletLocation(Outlet outlet)
        {
            // Only latitude and longitude are set, under an empty provider name.
            return new Location("")
            {
                Latitude = outlet.Latitude,
                Longitude = outlet.Longitude
            };
        }
    }
}
