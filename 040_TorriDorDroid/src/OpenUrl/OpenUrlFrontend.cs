/*
 * Declares an open-URL frontend that adds no members of its own to AppFrontend.
 */
using SyveTor.OpenUrl;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.OpenUrl
{
    public class OpenUrlFrontend : AppFrontend, IOpenUrlFrontend
    {
    }
}
