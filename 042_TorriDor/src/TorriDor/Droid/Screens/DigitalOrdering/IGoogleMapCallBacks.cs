/*
 * Callbacks a map screen raises for taps, camera moves, location updates, location availability
 * and outlet selection.
 */
using Android.Locations;
using SyveTor.DigitalOrdering.Model.Zones;

namespace TorriDor.Droid.Screens.DigitalOrdering
{
	public interface IGoogleMapCallBacks
	{
		void OnMapClicked();
		void OnChangeLocationAvailability(bool isAvailable);
		void SelectedOutlet(DOOutlet outlet);
		void OnMapReady();
		void OnCameraMove(bool start, bool updateNeeded);
		void OnLocationUpdate(Location currentLocation);
		void OnClickOutlet(DOOutlet selectedOutlet);
	}
}
