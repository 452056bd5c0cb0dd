using System;
using SyveTor.Core.Utils;

namespace SyveTor.DigitalOrdering.Model.Zones
{
    /// <summary>
    /// One opening interval of a working day: from a server time ("HH:mm") for Duration minutes.
    /// Intervals sort by their start.
    /// </summary>
    [Serializable]
    public class WorkingDayInterval : IComparable<WorkingDayInterval>
    {
        public DayOfWeek Day { get; }
        public int Duration { get; }
        public TimeSpan From { get; }

        /// <summary>
        /// From plus Duration, not wrapped: an interval from 20:00 for 360 minutes ends at
        /// 1.02:00.
        /// </summary>
        public TimeSpan To => From.Add(TimeSpan.FromMinutes(Duration));

        public WorkingDayInterval(string day, int duration, string from)
        {
            Day = LpDateTime.ParseServerDay(day);
            Duration = duration;
            LpDateTime.ParseFromServerTimeFormat(from, out var fromTime);
            From = fromTime;
        }

        public int CompareTo(WorkingDayInterval other)
        {
            return From.CompareTo(other.From);
        }
    }
}
