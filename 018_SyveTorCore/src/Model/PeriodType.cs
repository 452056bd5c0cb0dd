/*
 * Whether a period is expressed as an interval or as days of the week.
 */
namespace SyveTor.Core.Model
{
    public enum PeriodType
    {
        Interval,
        DaysOfWeek
    }
}
