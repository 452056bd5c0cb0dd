/*
 * Lets the platform layer refresh its registered geofences after the zones change.
 */
namespace SyveTor.Geofencing
{
    public interface IGeofencingCallBack
    {
        void UpdateGeofenceZones();
    }
}
