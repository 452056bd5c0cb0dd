/*
 * OnCreate sets up the layout and adds an empty map fragment, then requests the map
 * asynchronously. OnMapReady runs once the map exists. It adds one marker per outlet and keeps a
 * marker-to-outlet dictionary for the click handler, then fits the camera around every outlet.
 */
using System.Linq;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.UI;
using SyveTor.Maps;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.Partner
{
    /// <summary>
    /// The partner's outlets as markers on the map; a tap on one opens it in the maps app.
    /// </summary>
    [Activity(Theme = "@style/SyveTorTheme")]
    public class PartnerLocationsActivity : BaseActivity, IOnMapReadyCallback
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.PosOnMapCardScreen;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.partner_locations_activity);
            FindViewById<TextView>(Resource.Id.title_text).Text = LpBackend.Instance.ApplicationName;
            var map = SupportMapFragment.NewInstance();
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.map_container, map).Commit();
            map.GetMapAsync(this);
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            var outlets = LpBackend.Instance.Outlets;
            // Each marker returned by AddMarker becomes the dictionary key, so a tapped marker can
            // be traced back to its outlet.
            var markers = outlets.ToDictionary(outlet => googleMap.AddMarker(new MarkerOptions()
                .SetPosition(new LatLng(outlet.Latitude, outlet.Longitude))
                .SetTitle(outlet.Name)));
            googleMap.MarkerClick += (sender, args) =>
            {
                // Clicks on markers missing from the dictionary are ignored.
                if (markers.TryGetValue(args.Marker, out var outlet))
                {
                    MapsModule.Instance.Controller.OpenMaps(outlet);
                }
            };
            // Build on an empty LatLngBounds.Builder throws, so the camera stays put when there
            // are no outlets.
            if (outlets.Count > 0)
            {
                var bounds = new LatLngBounds.Builder();
                outlets.ForEach(outlet => bounds.Include(new LatLng(outlet.Latitude, outlet.Longitude)));
                // With zero padding, the outermost outlets sit right at the map edge.
                googleMap.MoveCamera(CameraUpdateFactory.NewLatLngBounds(bounds.Build(), 0));
            }
        }
    }
}
