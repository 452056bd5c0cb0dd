using SyveTor.Core.Logger;

namespace TorriDor.Droid.Utils
{
    /// <summary>
    /// Types of connections that can be used for sending DUP events.
    /// </summary>
    public enum NetworkChangeEnum
    {
        /// <summary>
        /// Describes the connection type after a network change.
        /// </summary>
        Mobile,
        WiFi,
        NoInternet
    }
}
