/*
 * Serializable abstract base for periods; each subclass passes its PeriodType through the
 * protected constructor.
 */
using System;

namespace SyveTor.Content.Model
{
    [Serializable]
    public abstract class ActualPeriod
    {
        public PeriodType PeriodType { set; get; }

        protected ActualPeriod(PeriodType periodType)
        {
            PeriodType = periodType;
        }
    }
}
