using System.Timers;
using SyveTor.Core.Utils;

namespace TorriDor.Droid.Utils.Adapters.Customization
{
    /// <summary>
    /// Supplies the timer and the action a timed slide runs on each tick.
    /// </summary>
    public interface ISlideOnTime
    {
        /// <summary>
        /// Returns the timer for this runner.
        /// </summary>
        /// <returns>The timer.</returns>
        Timer GetTimer();
        System.Action GetAction();
    }
}
