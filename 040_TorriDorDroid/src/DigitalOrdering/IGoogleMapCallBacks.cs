using Android.Locations;
using SyveTor.DigitalOrdering.Model.Zones;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// Callbacks from Google Map when the user tap on the outlet
    /// or when a new outlet is selected by changing the precision of zoom
    /// </summary>
    public interface IGoogleMapCallBacks
    {
        /// <summary>
        /// Called when the user tap on the map.
        /// </summary>
        void OnMapClicked();

        /// <summary>
        /// Called when delivery or pick up should be selected.
        /// </summary>
        void OnChangeLocationAvailability(bool isAvailable);

        /// <summary>
        /// Called automatically by changing the zoom, when the new outlet is most close to center.
        /// </summary>
        void SelectedOutlet(DOOutlet outlet);

        /// <summary>
        /// Called when Map has been returned and received locations of outlets.
        /// </summary>
        void OnMapReady();

        /// <summary>
        /// Called when camera has been moved. The start means the movement has been started. It can be used when need to check outlets closest to the start location and end location.
        /// </summary>
        void OnCameraMove(bool start, bool updateNeeded);

        /// <summary>
        /// Called when the user request the location of current user.
        /// </summary>
        void OnLocationUpdate(Location currentLocation);

        /// <summary>
        /// Called when the user taps on outlet.
        /// </summary>
        void OnClickOutlet(DOOutlet selectedOutlet);
    }
}
