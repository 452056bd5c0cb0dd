/*
 * Lets the guest pick a delivery address for one ordering process and then starts the order there.
 * Typed text is sent to the geocoder once it has at least three non-blank characters. A device
 * location fix is turned into a place. Both results go into fields that ShowPlaces reads when it
 * rebuilds the list on the UI thread. A tap on a row runs Choose off the UI thread; Choose
 * completes a search result, checks that the process can deliver there and asks the controller to
 * create the order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Utils.YandexGeocoderAPI;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Geofencing;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// The delivery address: the places the geocoder finds for the typed text, the place at the
    /// device's position and the earlier addresses. The chosen place must lie in a district of
    /// the process; then the order is made for it (the brand choice or the menu follows).
    /// </summary>
    public class DoDeliveryAddressFragment : RootScreenFragment
    {
        /// <summary>
        /// Bundle key under which NewInstance stores the process id that SetupView looks up.
        /// </summary>
        private const string ProcessIdKey = "PROCESS_ID";
        /// <summary>
        /// Trimmed text shorter than this sends no query and leaves the earlier results shown; for
        /// example "ab " is two characters after trimming.
        /// </summary>
        private const int MinSearchLength = 3;
        private readonly YandexGeocoder _geocoder = new YandexGeocoder();
        /// <summary>
        /// Latest search results, replaced as a whole on each search that reaches the geocoder and
        /// read by ShowPlaces.
        /// </summary>
        private readonly List<Place> _found = new List<Place>();
        /// <summary>
        /// Place at the device's last known location; it stays null until OnLocation has geocoded a
        /// fix, and ShowPlaces skips it while it is null.
        /// </summary>
        private Place _devicePlace;
        private ViewGroup _list;
        private DOProcess _process;

        protected override int LayoutResource => Resource.Layout.do_delivery_address;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DoDeliveryMapScreen;

        public static DoDeliveryAddressFragment NewInstance(int processId)
        {
            var arguments = new Bundle();
            arguments.PutInt(ProcessIdKey, processId);
            return new DoDeliveryAddressFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            // The process is looked up by the id in the arguments; with no match it stays null.
            _process = DigitalOrderingModule.Instance.Processes.FirstOrDefault(p => p.Id == Arguments.GetInt(ProcessIdKey));
            view.FindViewById<TextView>(Resource.Id.title_text).Text = I18N.ENTER_DELIVERY_ADDRESS;
            var input = view.FindViewById<EditText>(Resource.Id.field_input);
            input.Hint = I18N.SEARCH_FOR_AN_ADDRESS;
            input.TextChanged += (sender, args) => Search(input.Text);
            _list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            // First draw, before any search or location, so only the earlier delivery addresses
            // can show.
            ShowPlaces();
            // The location is requested only when the location permission check passes; on refusal
            // the screen works without the device's place.
            PermissionChecker.DoWithPermissionCheck(() => new LocationClient(Activity) { OnLocation = OnLocation }.GetLastLocation(Activity), () => { }, LpPermission.Location);
        }

        private async void OnLocation(Android.Locations.Location location)
        {
            _devicePlace = await _geocoder.GetPlaceFromCoordinates(location.Latitude, location.Longitude);
            // Geocoding finishes off the UI thread, so the list is redrawn on it; when the
            // fragment is detached (Activity is null), nothing is drawn.
            Activity?.RunOnUiThread(ShowPlaces);
        }

        private async void Search(string text)
        {
            if (text == null || text.Trim().Length < MinSearchLength)
            {
                return;
            }

            var places = await _geocoder.GetPlacesFromAddress(text.Trim());
            // A null or empty answer shows the popup but still falls through, so the old results
            // are cleared as well.
            if (places.IsNullOrEmpty())
            {
                DigitalOrderingModule.Instance.Controller.ShowPopup(I18N.CANT_GET_ADDRESS_BY_GEOCODE);
            }

            _found.Clear();
            // A null answer counts as no places.
            _found.AddRange(places ?? new HashSet<Place>());
            Activity?.RunOnUiThread(ShowPlaces);
        }

        /// <summary>
        /// The places found, the device's place, then the earlier addresses, the latest first;
        /// each address once.
        /// </summary>
        private void ShowPlaces()
        {
            _list.RemoveAllViews();
            // HashSet.Add returns false for a repeat, so the filter keeps only the first row per
            // address text; search results win over the device's place, and both win over past
            // addresses.
            var shown = new HashSet<string>();
            // Each place is paired with a flag that tells Choose whether it still needs details
            // from the geocoder; only search results carry true.
            var places = _found.Select(place => (place, true))
                .Append((_devicePlace, false))
                .Concat(DigitalOrderingModule.Instance.DeliveryPlaces.Places.Reverse().Select(place => (place, false)));
            // Null places, such as an unset device place, are dropped before their address is
            // read.
            foreach (var (place, isSearchResult) in places.Where(p => p.Item1 != null && shown.Add(p.Item1.Address)))
            {
                AddRow(place, isSearchResult);
            }
        }

        private void AddRow(Place place, bool isSearchResult)
        {
            var row = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, _list, false);
            row.Text = place.Address;
            // Choose runs on a thread-pool task, so the geocoder and order calls do not block the
            // UI thread.
            row.Click += (sender, args) => Task.Run(() => Choose(place, isSearchResult));
            _list.AddView(row);
        }

        /// <summary>
        /// A search result gets its details first; a place no district serves shows the core's
        /// reason.
        /// </summary>
        private async Task Choose(Place place, bool isSearchResult)
        {
            var controller = DigitalOrderingModule.Instance.Controller;
            if (isSearchResult)
            {
                // The detailed lookup completes a search result before the district check; a null
                // answer stops the choice.
                place = await _geocoder.GetDetailedInfoForPlace(place);
                if (place == null)
                {
                    controller.ShowPopup(I18N.CANT_GET_ADDRESS_BY_GEOCODE);
                    return;
                }
            }

            // When the module refuses the process's type at this place, its reason is shown and no
            // order is made.
            if (!DigitalOrderingModule.Instance.IsOrderingAvailable(_process.Type, place, out var reason))
            {
                controller.CreateOkMessage(reason);
                return;
            }

            await controller.CreateOrder(_process.Type, place);
        }
    }
}
