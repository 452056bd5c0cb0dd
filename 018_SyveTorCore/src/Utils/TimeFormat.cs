namespace SyveTor.Core.Utils
{
    /// <summary>
    /// The clock format the device is set to.
    /// </summary>
    public enum TimeFormat
    {
        Hours24,
        Hours12
    }
}
