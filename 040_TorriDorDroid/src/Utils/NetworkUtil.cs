/*
 * Reads the connection fresh from the connectivity service on each call and reports it as no
 * internet, Wi-Fi or mobile; GetLogMessage puts that value into a log line.
 */
using Android.App;
using Android.Content;
using Android.Net;

namespace TorriDor.Droid.Utils
{
    /// <summary>
    /// The device's connection as the connectivity service reports it.
    /// </summary>
    public class NetworkUtil
    {
        public NetworkChangeEnum GetConnectionType()
        {
            var connectivityManager = Application.Context.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
            var network = connectivityManager?.ActiveNetworkInfo;
            if (network == null || !network.IsConnected)
            {
                return NetworkChangeEnum.NoInternet;
            }

            // Any connected network other than Wi-Fi, Ethernet for example, counts as Mobile.
            return network.Type == ConnectivityType.Wifi ? NetworkChangeEnum.WiFi : NetworkChangeEnum.Mobile;
        }

        public string GetLogMessage()
        {
            return "Network changed, connection: " + GetConnectionType();
        }
    }
}
