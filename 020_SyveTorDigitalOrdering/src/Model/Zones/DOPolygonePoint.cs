/*
 * Models an outlet's weekly opening schedule: coordinate points, peak intervals parsed from server
 * strings, time slots, and WorkingDay, which holds one weekday's opening intervals with offsets
 * and cooking, delivery and execution minutes. WorkingDay derives ASAP times, finds the interval
 * holding a moment and slices intervals into picker slots. A peak interval covering a time raises
 * cooking and delivery minutes and replaces the default execution minutes. The module singleton's
 * current order decides whether delivery minutes count and whether ASAP rules narrow an interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model.ExternalVendors.Postmates;

namespace SyveTor.DigitalOrdering.Model.Zones
{
    [Serializable]
    public class DOPolygonePoint : IPoint
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    [Serializable]
    public class PeakInterval
    {
        public DayOfWeek Day { get; }
        public int Duration { get; }
        public int PeakDeliveryTime { get; }
        public int PeakCookingTime { get; }
        public int PeakExecutionTime { get; }
        public TimeSpan From { get; }
        public TimeSpan To { get; }

        public PeakInterval(string day, int duration, int executionTime, string from, int cookingTime, int deliveryTime)
        {
            Day = LpDateTime.ParseServerDay(day);
            Duration = duration;
            PeakDeliveryTime = deliveryTime;
            PeakCookingTime = cookingTime;
            PeakExecutionTime = executionTime;
            LpDateTime.ParseFromServerTimeFormat(from, out var from1);
            From = from1;
            // To is From plus Duration minutes, e.g. 11:30 with 90 gives 13:00; TimeSpan does not
            // wrap, so 23:00 with 120 gives 1.01:00:00 rather than 01:00.
            To = From.Add(TimeSpan.FromMinutes(Duration));
        }
    }

    public struct TimeInterval
    {
        public TimeSpan StartTime { get; }
        public TimeSpan EndTime { get; }
        public TimeInterval(TimeSpan startTime, TimeSpan endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }

        public override string ToString()
        {
            return LpDateTime.TimeToStringCurrentFormat(StartTime) + " - " + LpDateTime.TimeToStringCurrentFormat(EndTime);
        }
    }

    [Serializable]
    public class WorkingDay : IComparable<WorkingDay>
    {
        /// <summary>
        /// ZeroFrom is 00:00 and ZeroTo a full day, 24:00; intervals bounded exactly by them are
        /// the ones the midnight flags exempt from border shifts.
        /// </summary>
        public static TimeSpan ZeroFrom => new TimeSpan(0, 0, 0);
        public static TimeSpan ZeroTo => new TimeSpan(1, 0, 0, 0);

        /// <summary>
        /// When set, an interval ending at ZeroTo keeps its right border unshifted in ASAP
        /// matching, and GetAsap accepts a result that has rolled into the next weekday.
        /// </summary>
        public bool IsWillTransitThroughMidnight { get; set; }
        /// <summary>
        /// When set, an interval starting at ZeroFrom keeps its left border unshifted, a start of
        /// exactly 00:00 gets no execution minutes, and GetAsap accepts a next-weekday result.
        /// </summary>
        public bool IsWasTransitThroughMidnight { get; set; }
        public DayOfWeek Day { get; }
        public List<WorkingDayInterval> Intervals { get; set; }
        public List<PeakInterval> PeakIntervals { get; set; }
        public int DeliveryTime { get; set; }
        public int CookingTime { get; set; }
        public int StartOffset { get; set; }
        public int EndOffset { get; set; }
        public int DefaultExecutionTime { get; set; }

        /// <summary>
        /// Both interval lists start empty and are filled afterwards; deliveryTime defaults to 0.
        /// </summary>
        public WorkingDay(string day, int startOffset, int endOffset, int defaultExecutionTime, int cookingTime, int deliveryTime = default)
        {
            Intervals = new List<WorkingDayInterval>();
            PeakIntervals = new List<PeakInterval>();
            DeliveryTime = deliveryTime;
            CookingTime = cookingTime;
            StartOffset = startOffset;
            EndOffset = endOffset;
            DefaultExecutionTime = defaultExecutionTime;
            Day = LpDateTime.ParseServerDay(day);
        }

        /// <summary>
        /// Returns zero with no intervals. Otherwise it first walks neighbouring intervals in the
        /// list's current order: if the time lies between one interval's To minus EndOffset and the
        /// next one's From plus StartOffset, that shifted From is returned. E.g. 09:00-14:00 and
        /// 17:00-22:00, EndOffset 30, StartOffset 15: at 14:00 the gap is 13:30-17:15, giving
        /// 17:15.
        /// </summary>
        public TimeSpan GetFromTimeSpan(TimeSpan currentTimeSpan, bool isNeedStartOffset = true)
        {
            int maxDeliveryTime;
            int maxCookingTime;
            if (Intervals.Count == default)
            {
                return default;
            }
            for (int i = 0; i < Intervals.Count(); i++)
            {
                if (i + 1 >= Intervals.Count())
                {
                    break;
                }
                var fromCurrentWorkDay = Intervals.ElementAt(i + 1).From;
                var from = fromCurrentWorkDay.Add(TimeSpan.FromMinutes(StartOffset));
                var toCurrentWorkDay = Intervals.ElementAt(i).To;
                var to = toCurrentWorkDay.Subtract(TimeSpan.FromMinutes(EndOffset));
                if (currentTimeSpan >= to && currentTimeSpan <= from)
                {
                    return from;
                }
            }
            // Outside a gap, each interval's cutoff is max(EndOffset, delivery) plus cooking at
            // peak values; e.g. EndOffset 30, delivery 40, cooking 20 give 60, so at 20:30 an
            // interval closing 22:00 qualifies, and past every cutoff the first interval's opening
            // is used.
            maxDeliveryTime = GetMaxForDeliveryOrCookingTime(currentTimeSpan, DeliveryTime, isDeliveryTime: true, isCookingTime: false);
            maxCookingTime = GetMaxForDeliveryOrCookingTime(currentTimeSpan, CookingTime, isDeliveryTime: false, isCookingTime: true);
            foreach (var item in Intervals)
            {
                var offset = Math.Max(EndOffset, maxDeliveryTime) + maxCookingTime;
                if ((item.To.Subtract(TimeSpan.FromMinutes(offset)) > currentTimeSpan))
                {
                    return item.From.Add(TimeSpan.FromMinutes(isNeedStartOffset ? StartOffset : 0));
                }
            }
            return Intervals[0].From.Add(TimeSpan.FromMinutes(isNeedStartOffset ? StartOffset : 0));
        }

        public void SetupPeakIntervals(List<PeakInterval> peakIntervals)
        {
            PeakIntervals = peakIntervals;
        }

        /// <summary>
        /// Minutes added to an interval's From: 0 without a current order, StartOffset plus cooking
        /// plus delivery for delivery or catering, else StartOffset plus cooking. E.g. 15, 20 and
        /// 30 give 65 for delivery and 35 for pickup.
        /// </summary>
        private int ShiftLeftBorderOnXMinutes(TimeSpan ts)
        {
            if (DigitalOrderingModule.Instance.CurrentOrder == null)
            {
                return 0;
            }
            var maxDeliveryTime = GetMaxForDeliveryOrCookingTime(ts, DeliveryTime, isDeliveryTime: true, isCookingTime: false);
            var maxCookingTime = GetMaxForDeliveryOrCookingTime(ts, CookingTime, isDeliveryTime: false, isCookingTime: true);
            if (DigitalOrderingModule.Instance.CurrentOrder.IsDeliveryOrCatering())
            {
                return StartOffset + maxCookingTime + maxDeliveryTime;
            }
            return StartOffset + maxCookingTime;
        }

        /// <summary>
        /// Minutes cut from an interval's To; e.g. cooking 20, delivery 30, EndOffset 45 give 20 +
        /// max(30, 45) = 65 for delivery or catering.
        /// </summary>
        private int ShiftRightBorderOnXMinutes(TimeSpan ts)
        {
            if (DigitalOrderingModule.Instance.CurrentOrder == null)
            {
                return 0;
            }
            var maxDeliveryTime = GetMaxForDeliveryOrCookingTime(ts, DeliveryTime, isDeliveryTime: true, isCookingTime: false);
            var maxCookingTime = GetMaxForDeliveryOrCookingTime(ts, CookingTime, isDeliveryTime: false, isCookingTime: true);
            if (DigitalOrderingModule.Instance.CurrentOrder.IsDeliveryOrCatering())
            {
                return maxCookingTime + Math.Max(maxDeliveryTime, EndOffset);
            }
            return maxCookingTime + EndOffset;
        }

        public TimeSpan GetFrom()
        {
            if (Intervals.Count == default)
            {
                return default;
            }
            // Sorts the shared list in place, which also reorders it for methods that iterate it
            // unsorted.
            Intervals.Sort();
            return Intervals[0].From;
        }

        public TimeSpan GetTo()
        {
            if (Intervals.Count == default)
            {
                return default;
            }
            Intervals.Sort();
            return Intervals[Intervals.Count - 1].To;
        }

        /// <summary>
        /// With a minimum checkout period and execution ending on the same calendar day, the result
        /// is the next opening plus execution; e.g. 23:30 with 45 minutes ends the next day, so
        /// GetAsap decides.
        /// </summary>
        public DateTime? GetAsapForFirstAvailableWorkingDay(DateTime startTime, int minCheckoutPeriod)
        {
            var executionTime = GetExecutionTimeMinutes(startTime);
            var endProduceTime = startTime.AddMinutes(executionTime);
            if (minCheckoutPeriod > 0
                && endProduceTime.Day == startTime.Day)
            {
                return GetExcetionTime(startTime);
            }
            return GetAsap(startTime);
        }

        /// <summary>
        /// Adds execution minutes measured at the resolved opening moment, so a peak there applies.
        /// </summary>
        private DateTime GetExcetionTime(DateTime startTime)
        {
            if (IsWasTransitThroughMidnight && startTime.TimeOfDay == ZeroFrom)
            {
                return startTime;
            }
            var dateTimeFromCurrentWorkDay = startTime.Date.Add(GetFromTimeSpan(startTime.TimeOfDay));
            var executionTime = GetExecutionTimeMinutes(dateTimeFromCurrentWorkDay);
            return dateTimeFromCurrentWorkDay.AddMinutes(executionTime);
        }

        /// <summary>
        /// Returns startTime plus execution if an interval accepts it, null if it rolls into
        /// another weekday without a midnight flag or lies past every To minus EndOffset, otherwise
        /// the next opening plus execution. E.g. start 10:00, execution 30, interval 11:00-22:00:
        /// 10:30 is outside but before closing, so 11:00 plus StartOffset plus 30 comes back.
        /// </summary>
        public DateTime? GetAsap(DateTime startTime)
        {
            var executionTime = IsWasTransitThroughMidnight
                && startTime.TimeOfDay == ZeroFrom ? 0 : GetExecutionTimeMinutes(startTime);
            var asap = startTime.AddMinutes(executionTime);
            if (asap.DayOfWeek != Day)
            {
                if (IsWasTransitThroughMidnight || IsWillTransitThroughMidnight)
                {
                    LpLogger.LOG_D("Was24hPerehod, it should be already a new working day, asap = " + asap.ToString());
                    return asap;
                }
                LpLogger.LOG_D($"ASAP with execution for {Day} is not available because it should be already a new working day");
                return null;
            }
            if (GetIntervalForDateTime(asap) != null)
            {
                return asap;
            }
            if (Intervals.All(arg => arg.To.Subtract(TimeSpan.FromMinutes(EndOffset)) < asap.TimeOfDay))
            {
                LpLogger.LOG_D($"ASAP with execution for {Day} is not available because it should be already a new working day by the time");
                return null;
            }
            return GetExcetionTime(startTime);
        }

        /// <summary>
        /// Returns null on another weekday. For ASAP or no order, the time must be at least From
        /// plus the left shift and, minus execution minutes, at most To minus the right shift,
        /// shifts taken at dt; scheduled orders use only the left shift and To. E.g. 11:00-22:00,
        /// shifts 35 and 65, execution 30 accept 11:35 to 21:25.
        /// </summary>
        public WorkingDayInterval GetIntervalForDateTime(DateTime dt)
        {
            Intervals.Sort();
            var dayOfWeekForDt = dt.DayOfWeek;
            var currentTime = dt.TimeOfDay;
            if (dayOfWeekForDt != Day)
            {
                return default;
            }
            return (DigitalOrderingModule.Instance.CurrentOrder == null || DigitalOrderingModule.Instance.CurrentOrder.IsAsap)
                ? Intervals.FirstOrDefault(obj => currentTime >= obj.From.Add(TimeSpan.FromMinutes(obj.From == ZeroFrom && IsWasTransitThroughMidnight ? 0 : ShiftLeftBorderOnXMinutes(dt.TimeOfDay))) && currentTime.Subtract(TimeSpan.FromMinutes(GetExecutionTimeMinutes(dt))) <= obj.To.Subtract(TimeSpan.FromMinutes(obj.To == ZeroTo && IsWillTransitThroughMidnight ? 0 : ShiftRightBorderOnXMinutes(dt.TimeOfDay))))
                : Intervals.FirstOrDefault(obj => currentTime >= obj.From.Add(TimeSpan.FromMinutes(obj.From == ZeroFrom && IsWasTransitThroughMidnight ? 0 : ShiftLeftBorderOnXMinutes(dt.TimeOfDay))) && currentTime <= obj.To);
        }

        /// <summary>
        /// Bounds are inclusive; only this day's weekday is compared, not each PeakInterval's own
        /// Day.
        /// </summary>
        public PeakInterval GetPeakIntervalForDateTime(DateTime dt)
        {
            var dayOfWeekForDt = dt.DayOfWeek;
            var currentTime = dt.TimeOfDay;
            if (dayOfWeekForDt != Day)
            {
                return default;
            }
            return PeakIntervals.FirstOrDefault(obj => currentTime >= obj.From && currentTime <= obj.To);
        }

        /// <summary>
        /// Without a covering peak the standard minutes are used; otherwise the larger of them and
        /// the peak value, delivery taking precedence if both flags are set. E.g. standard 30 with
        /// peak 45 gives 45, with peak 20 gives 30.
        /// </summary>
        private int GetMaxForDeliveryOrCookingTime(TimeSpan currentTime, int standardTime, bool isDeliveryTime, bool isCookingTime)
        {
            if (PeakIntervals == null || PeakIntervals.Count == default)
            {
                return standardTime;
            }
            PeakInterval peakInterval = PeakIntervals.FirstOrDefault(obj => currentTime >= obj.From && currentTime <= obj.To);
            if (peakInterval != null)
            {
                if (isDeliveryTime)
                {
                    return Math.Max(standardTime, peakInterval.PeakDeliveryTime);
                }
                if (isCookingTime)
                {
                    return Math.Max(standardTime, peakInterval.PeakCookingTime);
                }
            }
            return standardTime;
        }

        /// <summary>
        /// A covering peak's execution minutes replace DefaultExecutionTime rather than being
        /// compared with it, then a Postmates vendor on the order's district can raise the result.
        /// E.g. default 30, peak 20, vendor 40 give 40; without the vendor, 20.
        /// </summary>
        public int GetExecutionTimeMinutes(DateTime dt)
        {
            var postmatesExecutionTime = 0;
            if (DigitalOrderingModule.Instance.CurrentOrder != null
                && ((DigitalOrderingModule.Instance.CurrentOrder.CurrentZone as DODistrict)?.ExternalVendor
                    is DoPostmatesVendor vendor))
            {
                postmatesExecutionTime = vendor.ExecutionTimeDuration;
            }
            var peakInterval = GetPeakIntervalForDateTime(dt);
            return Math.Max(peakInterval != null ? peakInterval.PeakExecutionTime : DefaultExecutionTime, postmatesExecutionTime);
        }

        public int CompareTo(WorkingDay other)
        {
            if (Day > other.Day)
            {
                return 1;
            }

            if (Day < other.Day)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Slices the interval into pickerInterval-minute slots starting at From plus the left
        /// shift, clipping the last slot to To; pickerInterval must be positive for the loop to
        /// advance. E.g. 11:00-12:00, shift 35, picker 15 give 11:35-11:50 and 11:50-12:00.
        /// </summary>
        public List<TimeInterval> GetTimeSpanIntervals(WorkingDayInterval interval, TimeSpan start,
            int pickerInterval)
        {
            var result = new List<TimeInterval>();
            var timeToAdd = IsWasTransitThroughMidnight && interval.From == ZeroFrom ? 0
                : ShiftLeftBorderOnXMinutes(start);
            var firstSlotStart = interval.From.Add(TimeSpan.FromMinutes(timeToAdd));
            var intervalEnd = interval.To;

            for (var slotTime = firstSlotStart; slotTime < intervalEnd;)
            {
                var startTempTime = slotTime;
                slotTime = slotTime.Add(TimeSpan.FromMinutes(pickerInterval));

                var endTempTime = slotTime > intervalEnd
                    ? intervalEnd
                    : slotTime;

                result.Add(new TimeInterval(startTempTime, endTempTime));
            }

            // Drops slots already over at start; a slot straddling start is kept whole.
            result.RemoveAll(obj => obj.EndTime <= start);

            return result;
        }

        /// <summary>
        /// Reads the module's current order without a null check. GetFrom sorts Intervals before
        /// the loop, and execution minutes are measured once, at the first opening plus
        /// StartOffset.
        /// </summary>
        public List<TimeInterval> GetWorkingDayIntervals(DateTime date, TimeSpan asapTime)
        {
            var result = new List<TimeInterval>();

            var workingDayFrom = GetFrom().Add(TimeSpan.FromMinutes(StartOffset));
            var executionTime = GetExecutionTimeMinutes(date.Date.Add(workingDayFrom));
            var asap = false;

            foreach (var interval in Intervals)
            {
                var intervalStart = interval.From.Add(TimeSpan.FromMinutes(StartOffset + executionTime));
                if (IsWasTransitThroughMidnight && interval.From == ZeroFrom)
                {
                    intervalStart = interval.From;
                }

                var end = interval.To;

                // On the outlet's current weekday, intervals before the one holding asapTime are
                // skipped, that one starts at asapTime, later ones are added whole; a null zone
                // makes this test false. E.g. 11:00-14:00 and 17:00-22:00, StartOffset 15,
                // execution 30, asapTime 12:10 give 12:10-14:00 and 17:45-22:00; asapTime 15:00
                // gives none.
                if (Day == DigitalOrderingModule.Instance.CurrentOrder
                    .CurrentZone?.OutletDateTimeNow.DayOfWeek && !asap)
                {
                    if (intervalStart <= asapTime &&
                        asapTime < end)
                    {
                        result.Add(new TimeInterval(asapTime, end));
                        asap = true;
                    }
                }
                else
                {
                    result.Add(new TimeInterval(intervalStart, end));
                }
            }

            return result;
        }
    }
}
