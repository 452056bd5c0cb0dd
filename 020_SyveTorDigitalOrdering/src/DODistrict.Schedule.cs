using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Model;
using SyveTor.Core.Modules;
using SyveTor.DigitalOrdering.Model.Zones;
using SyveTor.Partner;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// The outlet that serves a delivery district and the delivery slots it offers.
    /// </summary>
    public partial class DODistrict
    {
        /// <summary>
        /// Null when the partner has no outlet with AssociatedOutletId.
        /// </summary>
        public Outlet AssociatedOutlet =>
            BaseModule<PartnerModule, PartnerModel>.Instance?.Outlets.FirstOrDefault(outlet => outlet.Id == AssociatedOutletId);

        /// <summary>
        /// The delivery slots (TimePickerInterval minutes long) of the date's working intervals,
        /// from the earliest possible time on, keyed by their text ("10:00 - 10:30").
        /// </summary>
        public Dictionary<string, TimeInterval> GetTimeControlValues(DateTime date)
        {
            var result = new Dictionary<string, TimeInterval>();
            var day = WorkingDays?.FirstOrDefault(workingDay => workingDay.Day == date.DayOfWeek);
            if (day == null) return result;
            var start = GetMin(date);
            var pickerInterval = TimePickerInterval > 0 ? TimePickerInterval : 30;
            foreach (var interval in day.Intervals)
            {
                foreach (var slot in day.GetTimeSpanIntervals(interval, start, pickerInterval))
                {
                    var key = slot.ToString();
                    if (!result.ContainsKey(key)) result.Add(key, slot);
                }
            }

            return result;
        }

        /// <summary>
        /// The slot that holds the time, else the first one after it, else the last one of the
        /// day; an empty interval when the day has none.
        /// </summary>
        public TimeInterval FindDeliveryInterval(DateTime date, TimeSpan time)
        {
            var slots = GetTimeControlValues(date).Values.ToList();
            if (!slots.Any()) return new TimeInterval(time, time);
            foreach (var slot in slots)
            {
                if (slot.StartTime <= time && time < slot.EndTime) return slot;
            }

            foreach (var slot in slots)
            {
                if (slot.StartTime >= time) return slot;
            }

            return slots.Last();
        }
    }
}
