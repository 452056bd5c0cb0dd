/*
 * Severity rises numerically from Debug 1 to Error 4, and no member is 0.
 */
namespace SyveTor.Core.Logger
{
    public enum LogLevel
    {
        Error = 4,
        Warn = 3,
        Info = 2,
        Debug = 1
    }
}
