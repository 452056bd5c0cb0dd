using Android.App;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Messages;
using SyveTor.Core.Utils;
using SyveTor.Geofencing;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Base.Screencontroller;

namespace TorriDor.Droid.Implementations
{
    /// <summary>
    /// What the Android app gives the core: the platform (PlatformAndroid), the server and partner
    /// of the app's configuration, the files folder and the services that show things.
    /// </summary>
    public class Core : ISyveTorCore
    {
        /// <summary>
        /// The server and partner chosen on the debug screen: two lines, URL and partner id.
        /// </summary>
        private const string ServerSettingsFileName = "server_settings";

        public Core()
        {
            // The connectivity check asks the app's own server, so it works wherever that runs.
            Platform.HostName = GetServerUrl().TrimEnd('/') + "/generate_204";
        }

        public Platform Platform { get; } = new PlatformAndroid();

        public int GetPartnerId()
        {
            var saved = ReadServerSettings();
            return saved != null && int.TryParse(saved[1], out var partnerId) ? partnerId : SyveTor.Shared.Configuration.PartnerId;
        }

        public string GetServerUrl()
        {
            return ReadServerSettings()?[0] ?? SyveTor.Shared.Configuration.ServerUrl;
        }

        public string GetRootDirectoryPath()
        {
            return Application.Context.FilesDir.AbsolutePath;
        }

        public BuildMode GetBuildMode()
        {
            return SyveTor.Shared.Configuration.BuildMode;
        }

        public void ExitApplication()
        {
            var activity = ScreenController.Instance?.CurrentActivity;
            activity?.RunOnUiThread(activity.FinishAffinity);
        }

        public ILpGoogleAnalyticsTracker GetLpGoogleAnalyticsTracker()
        {
            return LogAnalyticsTracker.Instance;
        }

        /// <summary>
        /// With geofencing on and zones to watch, asks for the location permission and then
        /// registers the zones.
        /// </summary>
        public void CheckGeofencePermission()
        {
            var geofencing = GeofencingModule.Instance;
            if (geofencing == null || !geofencing.Enabled || !geofencing.AreGeofencesEnabled())
            {
                return;
            }

            PermissionChecker.DoWithPermissionCheck(geofencing.UpdateGeofenceZones,
                () => LpLogger.LOG_W("Core.CheckGeofencePermission(): location permission refused"), LpPermission.Location);
        }

        public void CheckDeviceAutoStartSettings()
        {
        }

        public bool IsConnectedViaProxy()
        {
            var server = new System.Uri(GetServerUrl());
            var proxy = System.Net.Http.HttpClient.DefaultProxy.GetProxy(server);
            return proxy != null && proxy != server;
        }

        public bool IsInstalledOnSdCard()
        {
            return false;
        }

        /// <summary>
        /// Builds the message's dialog through the frontend and shows it on the screen's activity.
        /// </summary>
        public void CreateAndShowFrontendMessage(Message message)
        {
            var activity = ScreenController.Instance?.CurrentActivity;
            if (activity == null)
            {
                LpLogger.LOG_W("Core.CreateAndShowFrontendMessage(): no activity to show the message on: " + message.Text);
                return;
            }

            activity.RunOnUiThread(() =>
            {
                message.FrontendMessage = message.InitFrontendMessage();
                message.FrontendMessage.Show();
            });
        }

        public void SaveServerSettings(string serverUrl, int partnerId)
        {
            System.IO.Directory.CreateDirectory(GetRootDirectoryPath());
            System.IO.File.WriteAllLines(ServerSettingsPath, new[] { serverUrl, partnerId.ToString() });
        }

        private string ServerSettingsPath => System.IO.Path.Combine(GetRootDirectoryPath(), ServerSettingsFileName);

        private string[] ReadServerSettings()
        {
            if (!System.IO.File.Exists(ServerSettingsPath))
            {
                return null;
            }

            var lines = System.IO.File.ReadAllLines(ServerSettingsPath);
            return lines.Length >= 2 ? lines : null;
        }

        /// <summary>
        /// The app has no analytics account of its own: events go to the log.
        /// </summary>
        private sealed class LogAnalyticsTracker : ILpGoogleAnalyticsTracker
        {
            public static readonly LogAnalyticsTracker Instance = new LogAnalyticsTracker();

            public void SendEvent(string key, string value, string label = "", int param = 0) => LpLogger.LOG_D($"Analytics event {key} {value} {label} {param}");

            public void SendEventForPartnerId(string key, string value, string trackingAccount, string label = "", int param = 0) => SendEvent(key, value, label, param);

            public void SetValue(int type, string value) => LpLogger.LOG_D($"Analytics value {type} {value}");

            public void SetValueForPartnerId(int type, string value, string trackingAccount) => SetValue(type, value);

            public void TrackPage(string screen) => LpLogger.LOG_D($"Analytics page {screen}");

            public void TrackPageForPartnerId(string screen, string trackingAccount) => TrackPage(screen);
        }
    }
}
