/*
 * Distinguishes a first launch after install, after an update, or ordinary launch.
 */
namespace SyveTor.Backend.Utils
{
    public enum LaunchType
    {
        LaunchAfterInstallation,
        LaunchAfterUpdate,
        CommonLaunch
    }
}
