/*
 * Holds one availability window: a set of weekdays and a time-of-day range taken from server
 * strings. Instances sort by start time, test whether a time falls inside the range (including
 * ranges that cross midnight) and can be deep-copied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Utils;

namespace SyveTor.DigitalOrdering.Model.Menu.Items
{
    [Serializable]
    public class AvailabilityInfo : IComparable<AvailabilityInfo>
    {
        public List<DayOfWeek> AvailabilityDays { get; }
        public TimeSpan From { get; set; }
        public TimeSpan To { get; set; }

        private AvailabilityInfo(List<DayOfWeek> days, TimeSpan from, TimeSpan to)
        {
            AvailabilityDays = days;
            From = from;
            To = to;
        }
        
        public AvailabilityInfo(List<string> days, string from, string to)
        {
            // Each time string is parsed with ParseFromServerTimeFormat, and whatever it writes to
            // its out value becomes the bound.
            AvailabilityDays = GetDaysFromStrings(days);
            LpDateTime.ParseFromServerTimeFormat(from, out var fromTime);
            From = fromTime;
            LpDateTime.ParseFromServerTimeFormat(to, out var toTime);
            To = toTime;
        }

        private List<DayOfWeek> GetDaysFromStrings(List<string> days)
        {
            var result = new List<DayOfWeek>();
            foreach (var day in days)
            {
                // Only the lowercase three-letter codes match. Any other string, including a
                // capitalised one, is dropped without an error.
                switch (day)
                {
                    case "mon":
                        result.Add(DayOfWeek.Monday);
                        break;
                    case "tue":
                        result.Add(DayOfWeek.Tuesday);
                        break;
                    case "wed":
                        result.Add(DayOfWeek.Wednesday);
                        break;
                    case "thu":
                        result.Add(DayOfWeek.Thursday);
                        break;
                    case "fri":
                        result.Add(DayOfWeek.Friday);
                        break;
                    case "sat":
                        result.Add(DayOfWeek.Saturday);
                        break;
                    case "sun":
                        result.Add(DayOfWeek.Sunday);
                        break;
                }
            }

            return result;
        }

        public int CompareTo(AvailabilityInfo other)
        {
            // Only the start time is compared, so two windows with the same From compare as equal
            // whatever their To.
            if (From > other.From) return 1;
            if (From < other.From) return -1;
            return 0;
        }

        /// <summary>
        /// Whether the time of day falls in the window; a window that ends before it starts goes
        /// on past midnight.
        /// </summary>
        public bool Contains(TimeSpan time)
        {
            // Example: 22:00 to 02:00 takes the second branch, so 23:00 and 01:59 are inside while
            // 02:00 and 12:00 are not. When From equals To, the first branch can never match.
            return From <= To
                ? time >= From && time < To
                : time >= From || time < To;
        }

        public AvailabilityInfo Clone()
        {
            // Copies the day list, so editing the clone's days leaves this instance unchanged.
            return new AvailabilityInfo(AvailabilityDays.ToList(), From, To);
        }
    }
}
