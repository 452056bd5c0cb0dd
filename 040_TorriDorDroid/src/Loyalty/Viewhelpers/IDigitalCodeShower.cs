namespace TorriDor.Droid.Loyalty.Viewhelpers
{
    /// <summary>
    /// Interface for implement showing of digital code.
    /// </summary>
    public interface IDigitalCodeShower
    {
        /// <summary>
        /// Show digital code to user for point accrual or write-off.
        /// </summary>
        /// <param name="code">The required digital code.</param>
        void ShowDigitalCode(string code);
    }
}
