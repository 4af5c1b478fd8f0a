using System;

namespace RalleZa.Types.Extensions
{
    public static class DateTimeExtensions
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Seconds since 1970-01-01 00:00 UTC, as native code counts time, to a UTC DateTime.
        /// </summary>
        public static DateTime ToDateTimeFromUnixEpoch(this long seconds)
        {
            return UnixEpoch.AddSeconds(seconds);
        }

        /// <summary>
        /// Cuts the time down to a whole number of ticks, e.g. TimeSpan.TicksPerSecond drops the
        /// fraction of a second; the kind is kept.
        /// </summary>
        public static DateTime Trim(this DateTime date, long ticks)
        {
            return new DateTime(date.Ticks - date.Ticks % ticks, date.Kind);
        }
    }
}
