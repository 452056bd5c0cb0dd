/*
 * Image lifecycle from Undefined through update check and download to Downloaded or Error.
 */
namespace SyveTor.Core.Model
{
    public enum LpImageState
    {
        Undefined,
        CheckUpdate,
        Downloading,
        Downloaded,
        Error
    }
}
