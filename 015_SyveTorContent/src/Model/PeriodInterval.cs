/*
 * A serializable period tagged as PeriodType.Interval that holds its begin and end timestamps as
 * longs.
 */
using System;
using SyveTor.Core.Utils;

namespace SyveTor.Content.Model
{
    [Serializable]
    public class PeriodInterval : ActualPeriod
    {
        public long BeginTimestamp { set; get; }
        public long EndTimestamp { set; get; }

        public PeriodInterval(long beginTimestamp, long endTimestamp)
            : base(PeriodType.Interval)
        {
            BeginTimestamp = beginTimestamp;
            EndTimestamp = endTimestamp;
        }

        /// <summary>
        /// True when LpDateTime's current partner time, in total millis, is at or before
        /// BeginTimestamp; EndTimestamp is not consulted.
        /// </summary>
        public bool IsIntervalAvailableOffer()
        {
            return LpDateTime.DateTimeTotalMillis(LpDateTime.PartnerNow) <= BeginTimestamp;
        }
    }
}
