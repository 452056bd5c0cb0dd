/*
 * The two period kinds, Interval and DaysOfWeek.
 */
namespace SyveTor.Content.Model
{
    public enum PeriodType
    {
        Interval, DaysOfWeek,
    }
}
