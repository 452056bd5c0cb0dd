using System.Timers;

namespace TorriDor.Droid.Main.MainScreen
{
    /// <summary>
    /// Interface for slideshow with timer of every slide.
    /// </summary>
    public interface ISlideOnTime
    {
        /// <summary>
        /// Getter for the timer of the item.
        /// </summary>
        Timer GetTimer();

        /// <summary>
        /// Getter for the action for timer.
        /// </summary>
        System.Action GetAction();
    }
}
