using System;
using System.Globalization;
using System.Linq;

namespace SyveTor.Core.Utils
{
    /// <summary>
    /// Time as the app sees it: the device clock, the server clock (device clock plus the
    /// difference learnt at registration and sync) and the partner's local time (server UTC plus
    /// the partner's time zone offset).
    /// </summary>
    public static class LpDateTime
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime DefaultDateTime => Epoch;

        public static DateTime Now => DateTime.Now;

        public static DateTime UtcNow => DateTime.UtcNow;

        public static DateTime ServerUtcNow =>
            UtcNow.AddMilliseconds(Engine.Instance?.Model.TimeDiffClientServer ?? 0);

        public static DateTime PartnerNow =>
            ServerUtcNow.AddMilliseconds(Engine.Instance?.Model.TimeZoneOffsetMillis ?? 0);

        /// <summary>
        /// Reads an offset from UTC such as "UTC+03:00" or "UTC-05:30" as milliseconds.
        /// </summary>
        public static bool TryParseTimeZoneOffset(string offset, out long millis)
        {
            millis = 0;
            var value = offset?.Replace("UTC", "").Replace("GMT", "").Trim();
            if (string.IsNullOrEmpty(value)
                || !TimeSpan.TryParse(value.TrimStart('+', '-'), CultureInfo.InvariantCulture, out var span))
            {
                return false;
            }

            millis = (long)(value.StartsWith("-") ? -span.TotalMilliseconds : span.TotalMilliseconds);
            return true;
        }

        public static long DateTimeTotalMillis(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - Epoch).TotalMilliseconds;
        }
    
        private const string ServerTimeFormat = "HH:mm";
        private const string ServerDateFormat = "yyyy-MM-dd";

        /// <summary>
        /// True when the device shows a 12-hour clock.
        /// </summary>
        public static bool IsAmPm => Engine.Instance?.Platform.TimeFormat == TimeFormat.Hours12;

        private static string CurrentTimeFormat => IsAmPm ? "h:mm tt" : "HH:mm";

        public static bool ParseFromServerTimeFormat(string value, out TimeSpan time)
        {
            var parsed = DateTime.TryParseExact(value, ServerTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dateTime);
            time = parsed ? dateTime.TimeOfDay : TimeSpan.Zero;
            return parsed;
        }

        public static bool ParseFromServerDateFormat(string value, out DateTime date)
        {
            return DateTime.TryParseExact(value, ServerDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        /// <summary>
        /// A day as the server names it, in full or by its first letters ("MONDAY", "Mon").
        /// </summary>
        public static DayOfWeek ParseServerDay(string day)
        {
            return Enum.GetValues<DayOfWeek>()
                       .First(value => value.ToString().StartsWith(day.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public static string TimeToStringServerFormat(TimeSpan time) => TimeToStringServerFormat(DateTime.Today.Add(time));

        public static string TimeToStringServerFormat(DateTime time) => time.ToString(ServerTimeFormat, CultureInfo.InvariantCulture);

        public static string DateToStringServerFormat(DateTime date) => date.ToString(ServerDateFormat, CultureInfo.InvariantCulture);

        public static string TimeToStringCurrentFormat(TimeSpan time) => TimeToStringCurrentFormat(DateTime.Today.Add(time));

        public static string TimeToStringCurrentFormat(DateTime time) => time.ToString(CurrentTimeFormat, CultureInfo.CurrentCulture);

        public static string DateToStringCurrentFormat(DateTime date) => date.ToString("d", CultureInfo.CurrentCulture);

        public static bool ParseFromCurrentDateFormat(string value, out DateTime date) =>
            DateTime.TryParseExact(value, "d", CultureInfo.CurrentCulture, DateTimeStyles.None, out date);

        public static DateTime TimeFromStringCurrentFormat(string value)
        {
            return DateTime.ParseExact(value, CurrentTimeFormat, CultureInfo.CurrentCulture);
        }
    }
}
