using SyveTor.Core.Analytics;
using SyveTor.Core.Utils;

namespace SyveTor.Core
{
    /// <summary>
    /// What the platform app gives the core: its platform, settings and services.
    /// </summary>
    public interface ISyveTorCore
    {
        Platform Platform { get; }

        int GetPartnerId();

        string GetServerUrl();

        string GetRootDirectoryPath();

        BuildMode GetBuildMode();

        void ExitApplication();

        ILpGoogleAnalyticsTracker GetLpGoogleAnalyticsTracker();

        /// <summary>
        /// Asks the user for the location permission that geofencing needs, when it is missing.
        /// </summary>
        void CheckGeofencePermission();

        /// <summary>
        /// Points the user to the device's auto-start settings where the vendor blocks background
        /// starts.
        /// </summary>
        void CheckDeviceAutoStartSettings();

        bool IsConnectedViaProxy();

        bool IsInstalledOnSdCard();

        /// <summary>
        /// Creates the platform dialog for a queued message and shows it on the UI thread.
        /// </summary>
        void CreateAndShowFrontendMessage(Messages.Message message);

        /// <summary>
        /// Keeps the server and partner chosen on the debug screen; GetServerUrl and GetPartnerId
        /// return them from the next start on.
        /// </summary>
        void SaveServerSettings(string serverUrl, int partnerId);
    }
}
