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
    }
}
