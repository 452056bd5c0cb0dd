using System;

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

        public static long DateTimeTotalMillis(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - Epoch).TotalMilliseconds;
        }
    }
}
