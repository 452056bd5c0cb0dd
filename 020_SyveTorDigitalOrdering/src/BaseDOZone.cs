/*
 * Models a digital-ordering zone and answers time questions for its checkout. It says whether
 * ordering is open now, with an optional message to show. It builds the labelled list of dates a
 * customer may pick and the earliest delivery time for the picked date. A Postmates vendor on a
 * district can push these times later. Every calculation reads the partner's current time from
 * LpDateTime.PartnerNow and the zone's WorkingDays, so WorkingDays must be assigned before
 * SetupPeakIntervals, GetCurrentPeakInterval or GetDateControlValues is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using SyveTor.Core.Network;
using SyveTor.Core.Tasks;
using SyveTor.Core.Texts;
using SyveTor.Core.Utils;
using SyveTor.Payment.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyveTor.DigitalOrdering.Model.Zones;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public abstract partial class BaseDOZone
    {
        public int Id { get; set; }
        public decimal MinimalOrderSum { get; set; }
        public bool EnableOrderWhileNotWorking { get; set; }
        public decimal Tax { get; set; }
        public int DefaultExecutionTime { get; set; }
        public List<decimal> Tips { get; set; }
        public decimal DefaultTip { get; set; }
        public int ProcessId { get; set; }
        public int TimePickerInterval { get; set; }
        /// <summary>
        /// Minutes added to a day's opening time before the first order slot; StopBeforeClosing
        /// below is likewise in minutes.
        /// </summary>
        public int DelayAfterOpening { get; set; }
        public int StopBeforeClosing { get; set; }
        public List<PaymentMethodType> PaymentTypes { get; set; }
        public List<WorkingDay> WorkingDays { get; set; }
        public List<Tuple<string, PeakInterval>> PeakHours { get; set; }
        /// <summary>
        /// Set through the DODistrict and DOOutlet constructors that take maximumDaysForOrder.
        /// </summary>
        public int MaximumDaysForOrder { get; set; }

        /// <summary>
        /// Newtonsoft uses this constructor when deserializing; WorkingDays and PeakHours are not
        /// set here and stay null until assigned.
        /// </summary>
        [JsonConstructor]
        public BaseDOZone()
        {
            Tax = 0;
            MinimalOrderSum = 0;
            EnableOrderWhileNotWorking = false;
            DefaultExecutionTime = 0;
            DefaultTip = 0;
            Tips = new List<decimal>();
            PaymentTypes = new List<PaymentMethodType>();
            EnableOrderWhileNotWorking = false;
            DefaultExecutionTime = 0;
            DelayAfterOpening = 0;
            StopBeforeClosing = 0;
        }

        /// <summary>
        /// A null argument leaves the current peak intervals untouched. Otherwise every working
        /// day's list is cleared and rebuilt, so calling this twice does not add intervals twice.
        /// </summary>
        public void SetupPeakIntervals(List<Tuple<string, PeakInterval>> intervals)
        {
            if (intervals == null) return;
            foreach (var day in WorkingDays)
            {
                day.PeakIntervals = new List<PeakInterval>();
            }
            foreach (var interval in intervals)
            {
                // An entry whose day string matches no working day gets null here and is dropped
                // by the null-conditional Add below.
                var workingDay = WorkingDays.FirstOrDefault(arg => arg.Day == LpDateTime.ParseServerDay(interval.Item1));
                workingDay?.PeakIntervals.Add(interval.Item2);
            }
        }

        /// <summary>
        /// Returns the earliest time of day for the date picked under the label datePickerValue,
        /// which must be a key produced by GetDateControlValues.
        /// </summary>
        public TimeSpan GetDeliveryTimeMin(string datePickerValue)
        {
            string defaultDate;
            var dateControlValues = GetDateControlValues(out defaultDate);
            var key = dateControlValues.Keys.ToList().FirstOrDefault(arg => arg == datePickerValue);
            var selectedDate = dateControlValues[key];

            var day = WorkingDays.FirstOrDefault(arg => arg.Day == selectedDate.DayOfWeek);
            var now = LpDateTime.PartnerNow;

            TimeSpan time;

            // Only the day of month is compared, so any picked date with today's day number takes
            // the ASAP branch.
            if (LpDateTime.PartnerNow.Day == selectedDate.Day)
            {
                time = DigitalOrderingModule.Instance.CurrentOrder.AsapTime.TimeOfDay;
                // If location belongs to any zone and its Postmates
                // Take time from Postmates if there is Asap time 
                // is lower than Postmates time
                if (this is DODistrict && (this as DODistrict).ExternalVendor != null && (this as DODistrict).ExternalVendor is DoPostmatesVendor)
                {
                    // Example: AsapTime at 18:20, now 17:50 and a Postmates minimum of 45 minutes
                    // give 18:35, so the later Postmates time is used.
                    var postmates = LpDateTime.PartnerNow.AddMinutes(((this as DODistrict).ExternalVendor as DoPostmatesVendor).MinimalExecutionTime).TimeOfDay;
                    if (time < postmates)
                    {
                        time = postmates;
                    }
                    LpLogger.LOG_D($"After postmates applied asap time: {time}");
                }
            }
            else
            {
                // For a later date, the start is the day's opening from GetFrom plus
                // DelayAfterOpening. The day's execution minutes at that moment on the picked date
                // are then added.
                time = day.GetFrom().Add(TimeSpan.FromMinutes(DelayAfterOpening));
                time = time.Add(TimeSpan.FromMinutes(day.GetExecutionTimeMinutes(selectedDate.Date.Add(time))));
            }

            return time;
        }

        public bool IsOrderingAvailable()
        {
            string mes;
            return IsOrderingAvailable(out mes);
        }

        /// <summary>
        /// Returns whether an order may be placed now; unavailableReason carries a message for the
        /// customer, or null when there is nothing to say.
        /// </summary>
        public bool IsOrderingAvailable(out string unavailableReason)
        {
            // An outlet switched off gives false with no message, before any hours are checked.
            if (this is DOOutlet && !(this as DOOutlet).IsAvailable)
            {
                unavailableReason = null;
                return false;
            }

            var dt = LpDateTime.PartnerNow;


            // A zone with no working hours configured is treated as always open.
            if (WorkingDays == null || WorkingDays.Count <= 0)
            {
                unavailableReason = null;
                return true;
            }

            foreach (var o in WorkingDays)
            {
                var interval = o.GetIntervalForDateTime(dt);
                if (interval != null)
                {
                    if (interval != null)
                    {
                        // Inside the last 15 minutes of an interval. Example: the interval ends at
                        // 22:00 and it is 21:50, so 10 minutes remain and the order is accepted
                        // with a closing-soon message.
                        if (interval.To - dt.TimeOfDay < TimeSpan.FromMinutes(15))
                        {
                            var timeTillClose = interval.To - dt.TimeOfDay;
                            if (timeTillClose.TotalMinutes > 0)
                            {
                                unavailableReason = DigitalOrderingTexts.TO_BE_CLOSED_AT(timeTillClose);
                                return true;
                            }
                            // At or past the interval end, the outcome falls back to whether
                            // orders may be taken outside working hours.
                            if (EnableOrderWhileNotWorking)
                            {
                                unavailableReason = DigitalOrderingTexts.WE_WILL_PROCESS_YOUR_ORDER_LATER(this);
                                return true;
                            }
                            
                            unavailableReason = DigitalOrderingTexts.WE_CANNOT_PROCESS_YOUR_ORDER(this);
                            return false;
                        }
                    }
                    unavailableReason = null;
                    return true;
                }
            }

            // No working day has an interval covering now, so the zone is closed and only
            // EnableOrderWhileNotWorking can still accept the order.
            if (EnableOrderWhileNotWorking)
            {
                unavailableReason = DigitalOrderingTexts.WE_WILL_PROCESS_YOUR_ORDER_LATER(this);
                return true;
            }

            unavailableReason = DigitalOrderingTexts.WE_CANNOT_PROCESS_YOUR_ORDER(this);
            return false;
        }

        /// <summary>
        /// Returns the minutes needed to fulfil an order placed now. This is the execution time of
        /// the peak interval covering now, or DefaultExecutionTime otherwise, plus 3 minutes.
        /// Example: DefaultExecutionTime 30 outside any peak gives 33.
        /// </summary>
        public int GetCurrentPeakInterval()
        {
            var now = LpDateTime.PartnerNow;
            var defaultPeakInterval = DefaultExecutionTime;

            foreach (var day in WorkingDays)
            {
                if (day.Day == now.DayOfWeek)
                {
                    if (day.PeakIntervals.Count == 0)
                    {
                        defaultPeakInterval = DefaultExecutionTime;
                    }
                    else
                    {
                        foreach (var peakInterval in day.PeakIntervals)
                        {
                            // Both bounds are inclusive; the first matching peak interval wins.
                            if (now.TimeOfDay >= peakInterval.From && now.TimeOfDay <= peakInterval.To)
                            {
                                defaultPeakInterval = peakInterval.PeakExecutionTime;
                                break;
                            }
                        }
                    }


                }
            }

            return defaultPeakInterval + 3;
        }

        /// <summary>
        /// Builds the dates a customer can choose, keyed by display label. defaultDate is the first
        /// key, or null when no date qualifies.
        /// </summary>
        public Dictionary<string, DateTime> GetDateControlValues(out string defaultDate)
        {
            var values = new Dictionary<string, DateTime>();

            var days = new List<DateTime>();
            // The earliest moment an order could be ready: now plus the current execution time.
            var now = LpDateTime.PartnerNow.Add(TimeSpan.FromMinutes(GetCurrentPeakInterval()));



            if (this is DODistrict && (this as DODistrict).ExternalVendor != null && (this as DODistrict).ExternalVendor is DoPostmatesVendor)
            {
                
                var postmatesMinutes = ((this as DODistrict).ExternalVendor as DoPostmatesVendor).MinimalExecutionTime;

                if (postmatesMinutes != default(int))
                {
                    var postmatesNow = LpDateTime.PartnerNow.AddMinutes(postmatesMinutes);

                    // Postmates only overrides when its minimum time falls on a different date,
                    // and only when that moves the moment later.
                    if (now.Date != postmatesNow.Date)
                    {
                        LpLogger.LOG_I(
                            $"Our delivery date ({now}) does not fit with postmates ({postmatesNow}), we will choose postmates");

                        if (now < postmatesNow)
                        {
                            now = postmatesNow;
                        }

                        LpLogger.LOG_D($"Postmates: final now is {now}");

                    }
                }

            }




            var loopDate = now;
            // Collects the working days up to the last day the zone takes orders for (the
            // checkout period, as IsDateAvailable counts it); with none the map is empty.
            while (loopDate.Date <= OutletDateTimeNow.Date.AddDays(Math.Max(MaxCheckoutPeriod, 0)))
            {
                foreach (var day in WorkingDays)
                {
                    if (day.Day == loopDate.DayOfWeek)
                    {
                        // The first iteration is today, where the moment matters: the day counts
                        // only inside a working interval or before opening plus DelayAfterOpening.
                        // Later dates have been reset to midnight.
                        if (day.Day == now.DayOfWeek)
                        {
                            if (day.GetIntervalForDateTime(loopDate) != null)
                            {
                                days.Add(loopDate);
                            }
                            else if (day.GetFrom().Add(TimeSpan.FromMinutes(DelayAfterOpening)) >= loopDate.TimeOfDay)
                            {
                                days.Add(loopDate);
                            }
                        }
                        else
                        {
                            days.Add(loopDate);
                        }
                    }
                }
                // Resets to midnight so that every date after the first is compared from the start
                // of the day.
                loopDate = loopDate.AddDays(1).Date;
            }
        
            foreach (var d in days)
            {
        
                // The first date on the ready date becomes TODAY and the next calendar date
                // TOMORROW; any other date is labelled as day.month, e.g. "07.03".
                if (now.Date == d.Date && !values.ContainsKey(I18N.TODAY))
                {
                    values.Add(I18N.TODAY, d);
                }
                else if (now.Date.AddDays(1) == d.Date && !values.ContainsKey(I18N.TOMORROW))
                {
                    values.Add(I18N.TOMORROW, d);
                }
                else
                {
                    values.Add(d.ToString("dd.MM"), d);
                }
               
            }

            defaultDate = values.Keys.FirstOrDefault();

            return values;
        }
    }
}
