/*
 * Pairs a System.Timers timer with the action it drives.
 */
using System;
using System.Timers;

namespace TorriDor.Droid.Screens.MainScreen
{
    public interface ISlideOnTime
    {
        Timer GetTimer();
		Action GetAction();
    }
}
