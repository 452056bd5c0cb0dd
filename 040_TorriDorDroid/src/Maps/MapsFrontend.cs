/*
 * Opens a place in the device's maps app through a geo URI.
 */
using System.Globalization;
using Android.Content;
using SyveTor.Maps;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Maps
{
    public class MapsFrontend : AppFrontend, IMapsFrontend
    {
        /// <summary>
        /// Hands the place to the device's maps app.
        /// </summary>
        public void OpenMaps(double latitude, double longitude, string name = "")
        {
            // The invariant culture keeps the dot as the decimal sign. With 48.5, 9.25 and the
            // name A B, the URI is geo:48.5,9.25?q=48.5,9.25(A%20B).
            var coordinates = latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
            var uri = Android.Net.Uri.Parse("geo:" + coordinates + "?q=" + coordinates + "(" + System.Uri.EscapeDataString(name ?? "") + ")");
            RunOnUiThread(() => Context.StartActivity(new Intent(Intent.ActionView, uri)));
        }
    }
}
