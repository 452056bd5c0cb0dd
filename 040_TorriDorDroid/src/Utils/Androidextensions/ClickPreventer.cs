using System;

namespace TorriDor.Droid.Utils.Androidextensions
{
    /// <summary>
    /// Lets one tap through and drops the taps that follow it within a second (double taps).
    /// </summary>
    public static class ClickPreventer
    {
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(1);
        private static DateTime _lastUse = DateTime.MinValue;

        public static bool CanUse()
        {
            var now = DateTime.UtcNow;
            if (now - _lastUse < Interval)
            {
                return false;
            }
            _lastUse = now;
            return true;
        }
    }
}
