/*
 * Build configuration, Debug or Release; Debug is the zero value.
 */
namespace SyveTor.Core.Utils
{
    public enum BuildMode
    {
        Debug,
        Release
    }
}
