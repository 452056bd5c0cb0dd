/*
 * Answers whether the device can connect by asking Xamarin.Essentials for its current network
 * access, counting only full internet access.
 */
using Xamarin.Essentials;

namespace SyveTor.Core.Services
{
    public class ConnectivityService : IConnectivityService
    {
        private Platform _platform;

        public ConnectivityService(Platform platform)
        {
            _platform = platform;
        }

        public bool CanConnect()
        {
           return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }
}
