/*
 * Hosts a map fragment for outlet selection, places one marker per outlet, moves the camera and
 * relays map and location events to an IGoogleMapCallBacks owner. The constructor attaches the
 * fragment, InitMap requests the map, and OnMapReady stores it in Map; the methods that add
 * markers or move the camera use Map without a null check, so they need OnMapReady to have run
 * first. Location flows from the fused provider through a LocationUpdater into OnLocationUpdate,
 * which updates CurrentLocation and _myLastLocation and notifies the callbacks. The
 * outlet-to-marker dictionary is rebuilt by AddMarkersToMap and read by marker clicks and
 * FindNearestOutlet.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Locations;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.DigitalOrdering.Model.Zones;
using TorriDor.Droid.Screens.Viewhelpers;
using TorriDor.Droid.Utils.Androidextensions;
using Android.Gms.Location;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Java.Lang;
using System.Threading.Tasks;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
    public class GoogleMapController : ActivityViewExtractor, IOnMapReadyCallback
    {
        private const string MapFragmentTag = "mapFragment";
        private const int CityZoomLevel = 11;
        private const int OutletZoomLevel = 14;
        private const int PlaceZoomLevel = 18;
        private readonly IGoogleMapCallBacks _callBacks;

        public SupportMapFragment MapFragment { get; }
        public GoogleMap Map { get; private set; }
        
        private FusedLocationProviderClient _fusedLocationClient;
        private LocationUpdater _locationUpdater;
        /// <summary>
        /// Filled only by AddMarkersToMap; MapOnMarkerClick searches it to turn a clicked marker
        /// back into its outlet.
        /// </summary>
        private Dictionary<DOOutlet, Marker> _outletsToMarkerAssociations = new Dictionary<DOOutlet, Marker>();
        private int _mapBottomPadding;
        private Location _myLastLocation;

        /// <summary>
        /// Bottom padding keeps map controls and camera targets clear of UI drawn over the bottom
        /// edge. A value set before the map exists is kept here and applied in OnMapReady.
        /// </summary>
        public int MapBottomPadding
        {
            get => _mapBottomPadding;
            set
            {
                _mapBottomPadding = value;
                Map?.SetPadding(0, 0, 0, value);
            }
        }
        /// <summary>
        /// Не обязательно соответствует местоположению камеры или маркера
        /// </summary>
        public Location CurrentLocation { get; private set; }

        public GoogleMapController(AppCompatActivity activity, IGoogleMapCallBacks callBacks) : base(activity)
        {
            _callBacks = callBacks;

            // Looks the fragment up by tag first, so an activity recreated with its fragments
            // restored reuses the existing map instead of adding a second one.
            MapFragment =
                (SupportMapFragment) ((FragmentActivity) _activity).SupportFragmentManager.FindFragmentByTag(
                    MapFragmentTag);

            if (MapFragment == null)
            {
                MapFragment = new SupportMapFragment();
                var transaction = ((FragmentActivity) _activity).SupportFragmentManager.BeginTransaction();
                transaction.Add(Resource.Id.map, MapFragment, MapFragmentTag);
                transaction.Commit();
                ((FragmentActivity) _activity).SupportFragmentManager.ExecutePendingTransactions();
            }
        }
        
        public void InitMap()
        {
            if (Map == null)
            {
                // GetMapAsync reports back through OnMapReady. Until then Map stays null.
                _activity.RunOnUiThread(() => { MapFragment.GetMapAsync(this); });
            }
        }

        /// <summary>
        /// Returns true only when this call starts updates. Updates start only when fine location
        /// permission is granted and the GPS provider is on. A call while updates are already
        /// running skips the setup block and reports false. Each call reports availability to the
        /// callbacks once, true or false.
        /// </summary>
        public bool TryStartLocationUpdate(bool shouldAskLocation = true)
        {
            var perm = ContextCompat.CheckSelfPermission(_activity, Android.Manifest.Permission.AccessFineLocation);

            if (perm == Permission.Granted && _fusedLocationClient == null)
            {
                _fusedLocationClient = LocationServices.GetFusedLocationProviderClient(_activity);
            }

            if (_fusedLocationClient != null && _locationUpdater == null)
            {
                var locationRequest = new LocationRequest();
                // Asks for a fix about every 10 s. It accepts fixes as often as every 1 s if other
                // apps request them, at high accuracy.
                locationRequest.SetInterval(10000);
                locationRequest.SetFastestInterval(1000);
                locationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);

                var helper = new LocationHelper(_activity);
                if (helper.IsLocationEnabled())
                {
                    _locationUpdater = new LocationUpdater();
                    _locationUpdater.OnLocationUpdate += OnLocationUpdate;
                    _fusedLocationClient.RequestLocationUpdates(locationRequest, _locationUpdater, null);
                    _callBacks.OnChangeLocationAvailability(true);

                    if (Map != null)
                    {
                        // Shows the blue location dot here if the map was ready before updates
                        // started. OnMapReady covers the opposite order.
                        Map.MyLocationEnabled = true;
                    }
                    return true;
                }

                if (shouldAskLocation)
                {
                    // With GPS off, this starts the Play services settings check, which may show a
                    // system dialog to turn location on. The check's task is not awaited here, so
                    // this call still reports false.
                    helper.CheckLocationSettings(locationRequest);
                }
            }

            _callBacks.OnChangeLocationAvailability(false);
            return false;
        }
        
        /// <summary>
        /// The fused client is kept so a later TryStartLocationUpdate can reuse it. Clearing the
        /// delegate stops the old updater from reaching this controller.
        /// </summary>
        public void StopLocationUpdate()
        {
            if (_locationUpdater != null)
            {
                _fusedLocationClient?.RemoveLocationUpdates(_locationUpdater);
                _locationUpdater.OnLocationUpdate = null;
                _locationUpdater = null;
            }
        }
        
        private void OnLocationUpdate(LocationResult locationResult)
        {
            if (locationResult?.LastLocation == null)
            {
                return;
            }

            // Kept separately for MoveCameraToLastLocation, which centres on the latest real fix.
            _myLastLocation = locationResult.LastLocation;

            SetCurrentLocation(locationResult.LastLocation);

            LpLogger.LOG_I($"OnLocationResult result: {locationResult.LastLocation} acc: {locationResult.LastLocation.Accuracy}");
        }

        private void SetCurrentLocation(Location location)
        {
            CurrentLocation = location;
            _callBacks.OnLocationUpdate(CurrentLocation);
        }

        /// <summary>
        /// Walks the dictionary in enumeration order. It returns the first available outlet less
        /// than 4000 metres from the given location, not the closest one, or null if none qualifies
        /// or no markers were added.
        /// </summary>
        public DOOutlet FindNearestOutlet(Location location)
        {
            foreach (var outletsToMarkerAssociation in _outletsToMarkerAssociations)
            {
                var outlet = outletsToMarkerAssociation.Key;
                var newLoc = new Location("")
                {
                    Latitude = outlet.Latitude,
                    Longitude = outlet.Longitude
                };

                if (location.DistanceTo(newLoc) < 4000 && outlet.IsAvailable)
                {
                    return outlet;
                }
            }
            return null;
        }
        
        public void OnMapReady(GoogleMap googleMap)
        {
            Map = googleMap;
            Map.SetPadding(0, 0, 0, _mapBottomPadding);
            // Hides the built-in recentre button. MoveCameraToLastLocation can move the camera to
            // the user instead.
            Map.UiSettings.MyLocationButtonEnabled = false;

            if (_locationUpdater != null)
            {
                // Only shows the location layer while updates are running, so the dot matches the
                // provider state.
                Map.MyLocationEnabled = true; // false will remove your current location
            }
            _callBacks.OnMapReady();
            
            Map.MarkerClick += (sender, args) => MapOnMarkerClick(args.Marker);
            Map.MapClick += (sender, args) => _callBacks.OnMapClicked();
            Map.CameraMoveStarted += (sender, args) =>
            {
                LpLogger.LOG_I($"CameraMoveStarted reason: {args.Reason}");
                // The second flag is true only for user gestures, so the owner can tell a drag
                // from moves made by code. CameraIdle always sends false for both flags.
                OnCameraMove(true, args.Reason == GoogleMap.OnCameraMoveStartedListener.ReasonGesture);
            };
            Map.CameraIdle += (sender, args) =>
            {
                LpLogger.LOG_I("CameraIdle");
                OnCameraMove(false, false);
            };
        }

        private void OnCameraMove(bool started, bool updateNeed)
        {
            // Camera events are held back while the updater waits for a fix in GetLastLocation.
            if (_locationUpdater != null && _locationUpdater.IsFinding)
            {
                return;
            }
            _callBacks.OnCameraMove(started, updateNeed);
        }

        /// <summary>
        /// An empty list does nothing. Otherwise the points' bounds decide the camera move.
        /// Example: points at (55.750, 37.600) and (55.753, 37.603) give a diagonal of about
        /// 0.00424 degrees, above 0.004, so the camera fits the bounds. A single point or tight
        /// cluster gives a diagonal near 0 and zooms on the first point at level 11.
        /// </summary>
        public void MoveToLatings(IList<LatLng> latings, bool smooth = false)
        {
            if (latings.Count == 0)
            {
                return;
            }

            var boundsBuilder = new LatLngBounds.Builder();
            foreach (var latLng in latings)
            {
                boundsBuilder.Include(latLng);
            }

            var bounds = boundsBuilder.Build();

            var axisX = System.Math.Abs(bounds.Northeast.Longitude - bounds.Southwest.Longitude);
            var axisY = System.Math.Abs(bounds.Northeast.Latitude - bounds.Southwest.Latitude);
            var hypotenuse = System.Math.Sqrt(axisX * axisX + axisY * axisY);
            var isOtherCity = hypotenuse > 0.004;

            CameraUpdate cameraUpdate;
            if (isOtherCity)
            {
                var actionBarHeight = _activity.GetActionBarHeightPx();
                var screenHeight = Engine.Instance.Core.GetScreenHeightPx();
                var screenWidth = Engine.Instance.Core.GetScreenWidthPx();
                var margin = TypedValue.ApplyDimension(ComplexUnitType.Dip, 25.0f, Resources.DisplayMetrics);
                // Height available for fitting: screen height minus the action bar and a 25 dp
                // margin, converted to pixels.
                var actualHeight = (int)(screenHeight - actionBarHeight - margin);

                cameraUpdate = CameraUpdateFactory.NewLatLngBounds(bounds, screenWidth, actualHeight, Resources.GetDimensionPixelSize(Resource.Dimension.map_padding));

            }
            else
            {
                cameraUpdate = CameraUpdateFactory.NewLatLngZoom(latings[0], CityZoomLevel);
            }

            if (smooth)
            {
                Map.AnimateCamera(cameraUpdate);
            }
            else
            {
                Map.MoveCamera(cameraUpdate);
            }
        }
        
        /// <summary>
        /// Returns null when updates are not running. Otherwise it waits for the next fix, or for
        /// null after the updater's 20 s timeout.
        /// </summary>
        public async Task<Location> GetLastLocation()
        {
            if (_locationUpdater != null)
            {
                return await _locationUpdater.GetLastLocation();
            }
            
            return null;
        }

        public bool AddMarkersToMap(IList<DOOutlet> outlets)
        {
            var image = BitmapDescriptorFactory.FromBitmap(BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_pointer));
            _outletsToMarkerAssociations.Clear();
            // Map.Clear removes every marker and overlay, not only outlet markers, so the
            // dictionary and the map stay in step. A duplicate outlet in the list makes
            // Dictionary.Add throw partway through the loop. The method returns true whenever it
            // completes.
            Map.Clear();
            
            foreach (var outlet in outlets)
            {
                var markerOptions = new MarkerOptions()
                    .SetPosition(new LatLng(outlet.Latitude, outlet.Longitude))
                    .SetIcon(image)
                    .SetTitle(outlet.Name);
                if (!outlet.IsAvailable)
                {
                    // Unavailable outlets stay visible and clickable, drawn at 40% opacity.
                    markerOptions.SetAlpha(0.4f);
                }
                var marker = Map.AddMarker(markerOptions);
                _outletsToMarkerAssociations.Add(outlet, marker);
            }

            return true;
        }

        /// <summary>
        /// Notifies SelectedOutlet only when the zoom-14 animation finishes. A cancelled animation,
        /// for example one interrupted by a gesture, only logs, so no selection is reported.
        /// </summary>
        public bool SelectOutlet(DOOutlet outlet)
        {
            if (outlet != null)
            {
                var afterAnimate = new AfterAnimateCamera();
                afterAnimate.OnFinishAction += () => { _callBacks.SelectedOutlet(outlet); };
                    
                Map.AnimateCamera(
                    CameraUpdateFactory.NewLatLngZoom(new LatLng(outlet.Latitude, outlet.Longitude),
                        OutletZoomLevel), afterAnimate);

                return true;
            }
            return false;
        }

        private void MapOnMarkerClick(Marker marker)
        {
            // The info window opens even for markers not found in the dictionary, but only found
            // outlets reach the callbacks.
            marker.ShowInfoWindow();

            DOOutlet outlet = null;
            foreach (var outletsToMarkerAssociation in _outletsToMarkerAssociations)
            {
                if (outletsToMarkerAssociation.Value.Equals(marker))
                {
                    outlet = outletsToMarkerAssociation.Key;
                    break;
                }
            }
            
            if (outlet != null)
            {
                _callBacks.OnClickOutlet(outlet);
                // Unlike SelectOutlet, a marker click reports selection at once and does not move
                // the camera.
                _callBacks.SelectedOutlet(outlet);
            }
        }

        /// <summary>
        /// Always animates. It uses zoom 14 for an outlet and 18 for any other place.
        /// </summary>
        public void MoveCameraTo(double placeLatitude, double placeLongitude, bool outlet = false)
        {
            var googleLocation = new LatLng(placeLatitude, placeLongitude);
            var cameraPosition = new CameraPosition.Builder()
                .Target(googleLocation)
                .Zoom((float)(outlet? OutletZoomLevel: PlaceZoomLevel))
                .Build();
            Map.AnimateCamera(CameraUpdateFactory.NewCameraPosition(cameraPosition));
        }

        public void MoveCameraToLastLocation()
        {
            if (_myLastLocation != null)
            {
                MoveCameraTo(_myLastLocation.Latitude, _myLastLocation.Longitude);
            }
        }
        
        /// <summary>
        /// Derives from Java.Lang.Object so the Java map API can hold it as its animation callback.
        /// </summary>
        private class AfterAnimateCamera : Java.Lang.Object, GoogleMap.ICancelableCallback
        {
            public System.Action OnFinishAction;

            public void OnCancel()
            {
                LpLogger.LOG_D("GoogleMap camera animate cancel");
            }

            public void OnFinish()
            {
                OnFinishAction?.Invoke();
            }
        }
        
    }
}
