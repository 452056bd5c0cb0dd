/*
 * Connectivity states; HasInternetButServiceUnvaliable is the zero value, not NormalConnection.
 */
namespace SyveTor.Core.Network
{
    public enum NetworkState
    {
        HasInternetButServiceUnvaliable,
        NoInternetConnection,
        NormalConnection
    }
}
