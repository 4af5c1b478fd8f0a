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
    }
}
