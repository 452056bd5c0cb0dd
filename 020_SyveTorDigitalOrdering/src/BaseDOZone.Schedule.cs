using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.Zones;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// The zone's ordering settings from the processes response and the times it offers, worked
    /// out from its working days (see WorkingDay).
    /// </summary>
    public abstract partial class BaseDOZone
    {
        /// <summary>
        /// How many days ahead an order may be placed; 0 means only today.
        /// </summary>
        public int MaxCheckoutPeriod { get; set; }

        /// <summary>
        /// With a positive value an order is placed for a later working day rather than today.
        /// </summary>
        public int MinCheckoutPeriod { get; set; }

        /// <summary>
        /// Minutes of delivery and of cooking, and how long after opening and before closing
        /// orders are taken; handed on to every working day.
        /// </summary>
        public int OnlineOrderDeliveryTime { get; set; }
        public int OnlineOrderCookingTime { get; set; }
        public int OnlineOrderStartTimeOffset { get; set; }
        public int OnlineOrderEndTimeOffset { get; set; }

        public bool ShowDriveThruMessage { get; set; }

        protected BaseDOZone(int id) : this()
        {
            Id = id;
        }

        /// <summary>
        /// The current date and time where the zone's outlets are.
        /// </summary>
        public DateTime OutletDateTimeNow => LpDateTime.PartnerNow;

        private WorkingDay GetWorkingDay(DateTime date)
        {
            return WorkingDays?.FirstOrDefault(day => day.Day == date.DayOfWeek);
        }

        /// <summary>
        /// The earliest time an order can be ready: today if the zone still works (and
        /// MinCheckoutPeriod allows it), else on the next working day within MaxCheckoutPeriod.
        /// Without working days it is now.
        /// </summary>
        public DateTime GetAsap(bool fromNextDay)
        {
            var now = OutletDateTimeNow;
            if (WorkingDays == null || WorkingDays.Count == 0) return now;
            for (var i = fromNextDay || MinCheckoutPeriod > 0 ? 1 : 0; i <= Math.Max(MaxCheckoutPeriod, 1); i++)
            {
                var date = now.Date.AddDays(i);
                var day = GetWorkingDay(date);
                if (day == null) continue;
                var asap = i == 0
                    ? day.GetAsap(now)
                    : day.GetAsapForFirstAvailableWorkingDay(date.Add(day.GetFrom()), MinCheckoutPeriod);
                if (asap != null) return asap.Value;
            }

            return now;
        }

        public bool IsDateAvailable(DateTime date)
        {
            var today = OutletDateTimeNow.Date;
            if (date.Date < today || date.Date > today.AddDays(Math.Max(MaxCheckoutPeriod, 0))) return false;
            return WorkingDays == null || WorkingDays.Count == 0 || GetWorkingDay(date) != null;
        }

        public bool IsTimeAvailable(DateTime date, TimeSpan time)
        {
            if (WorkingDays == null || WorkingDays.Count == 0) return true;
            return GetWorkingDay(date)?.GetIntervalForDateTime(date.Date.Add(time)) != null;
        }

        /// <summary>
        /// The earliest time of the date's day an order can be ready: the ASAP time today, the
        /// opening plus the execution time on other days.
        /// </summary>
        public TimeSpan GetMin(DateTime dateTime)
        {
            if (dateTime.Date == OutletDateTimeNow.Date) return GetAsap(false).TimeOfDay;
            var day = GetWorkingDay(dateTime);
            if (day == null) return TimeSpan.Zero;
            var from = day.GetFromTimeSpan(TimeSpan.Zero);
            return from.Add(TimeSpan.FromMinutes(day.GetExecutionTimeMinutes(dateTime.Date.Add(from))));
        }

        /// <summary>
        /// The working intervals of the date's day, today's starting at the ASAP time.
        /// </summary>
        public List<TimeInterval> GetWorkingIntervals(DateTime dateTime)
        {
            var day = GetWorkingDay(dateTime);
            return day == null
                ? new List<TimeInterval>()
                : day.GetWorkingDayIntervals(dateTime.Date, GetMin(dateTime));
        }
    }
}
