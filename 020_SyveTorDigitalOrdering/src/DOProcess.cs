/*
 * Time model for zone schedules: working days made of opening intervals, plus peak intervals with
 * their own execution time. Interval starts are parsed from strings and ends are derived as the
 * start plus a duration in minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Utils;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class PeakInterval
    {
        public string FromStr { get; set; }
        public int Duration { get; set; }
        public int ExecutionTime { get; set; }

        /// <summary>
        /// Parses "HH:mm" with the invariant culture; a malformed FromStr makes ParseExact throw.
        /// </summary>
        public TimeSpan From => DateTime.ParseExact(FromStr, "HH:mm", System.Globalization.CultureInfo.InvariantCulture).TimeOfDay;

        /// <summary>
        /// Example: FromStr "11:30" with Duration 90 gives 13:00.
        /// </summary>
        public TimeSpan To => From.Add(TimeSpan.FromMinutes(Duration));
    }

    [Serializable]
    public class WorkingDay
    {
        public string DayStr { get; set; }
        public List<WorkingDayInterval> Intervals { get; set; }
        public List<PeakInterval> PeakIntervals { get; set; }

        public DayOfWeek Day
        {
            get
            {
                switch (DayStr)
                {
                    case "mon":
                        return DayOfWeek.Monday;
                    case "tue":
                        return DayOfWeek.Tuesday;
                    case "wed":
                        return DayOfWeek.Wednesday;
                    case "thu":
                        return DayOfWeek.Thursday;
                    case "fri":
                        return DayOfWeek.Friday;
                    case "sat":
                        return DayOfWeek.Saturday;
                    case "sun":
                        return DayOfWeek.Sunday;
                    // Any unrecognised DayStr, including null, is treated as Sunday.
                    default:
                        return DayOfWeek.Sunday;
                }
            }
        }

        public WorkingDay()
        {
            Intervals = new List<WorkingDayInterval>();
            PeakIntervals = new List<PeakInterval>();
        }

        /// <summary>
        /// Earliest interval start pushed later by the zone's DelayAfterOpening. Min throws when
        /// Intervals is empty.
        /// </summary>
        public TimeSpan From(BaseDOZone zone)
        {
            return Intervals.Min(arg => arg.From).Add(TimeSpan.FromMinutes(zone.DelayAfterOpening));
        }

        /// <summary>
        /// Latest interval end pulled earlier by StopBeforeClosing. Example: an end of 22:00 with
        /// 15 minutes gives 21:45.
        /// </summary>
        public TimeSpan To(BaseDOZone zone)
        {
            return Intervals.Max(arg => arg.To).Subtract(TimeSpan.FromMinutes(zone.StopBeforeClosing));
        }

        public bool IsDateTimeAvailable(DateTime dt)
        {
            var day = dt.DayOfWeek;
            var currentTime = dt.TimeOfDay;
            if (day != Day)
                return false;
            // Bounds are inclusive. An interval that runs past midnight ends beyond 24 hours, e.g.
            // 22:00 plus 180 minutes gives 1.01:00, so a time of day after midnight never matches
            // it.
            return Intervals.Any(interval => currentTime >= interval.From && currentTime <= interval.To);
        }

        /// <summary>
        /// Same test as IsDateTimeAvailable but returns the first matching interval, or null.
        /// </summary>
        public WorkingDayInterval GetDateTimeAvailableInterval(DateTime dt)
        {
            var day = dt.DayOfWeek;
            var currentTime = dt.TimeOfDay;
            if (day != Day)
                return null;
            return Intervals.FirstOrDefault(interval => currentTime >= interval.From && currentTime <= interval.To);
        }
    }

    [Serializable]
    public class WorkingDayInterval
    {
        public string FromStr { get; set; }
        public int Duration { get; set; }

        public TimeSpan From
        {
            get
            {
                TimeSpan t;
                // An unparsable FromStr gives TimeSpan.Zero, so the interval then starts at
                // midnight.
                if (LpDateTime.ParseFromServerTimeFormat(FromStr, out t))
                {
                    return t;
                }
                return default(TimeSpan);
            }
        }

        public TimeSpan To => From.Add(TimeSpan.FromMinutes(Duration));
    }
}
