/*
 * Kinds of app launch: after installation, update or authorization, or a common launch.
 */
namespace SyveTor.Core.Utils
{
    public enum LaunchType
    {
        LaunchAfterInstallation,
        LaunchAfterUpdate,
        CommonLaunch,
        LaunchAfterAuthorization
    }
}
