using System;

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// Provides common time conversions between DateTime and Unix Timestamps.
    /// </summary>
    public struct UnixTimestamp
    {
        /// <summary>
        /// Returns the number of whole seconds since the UNIX epoch of 1 January 1970 00:00:00 in UTC.
        /// </summary>
        public readonly long Timestamp;

        /// <summary>
        /// Lazily filled cache for ToDateTime; it is copied with the struct, so a cache filled on
        /// one copy is not seen by the others.
        /// </summary>
        DateTime? _dateTime;

        /// <summary>
        /// Converts the specific timestamp in its number of whole seconds value to UTC.
        /// </summary>
        /// <param name="timestamp">Number of whole seconds since the UNIX epoch of 1 January 1970 00:00:00 UTC</param>
        public UnixTimestamp(long timestamp)
        {
            Timestamp = timestamp;
            _dateTime = null;
        }

        

        static readonly Lazy<DateTime> _epoch = new Lazy<DateTime>(() => new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));

        /// <summary>
        /// Converts the current instance into UTC using a DateTime instance.
        /// Note that a new instance is not created, but the value is cached in the current instance.
        /// </summary>
        public DateTime ToDateTime()
        {
            // Example: a Timestamp of 86400 gives 2 January 1970 00:00:00 UTC.
            if (_dateTime == null) _dateTime = _epoch.Value.AddSeconds(Timestamp);
            return _dateTime.Value;
        }

        /// <summary>
        /// Creates a new instance from a DateTime value.
        /// </summary>
        public static UnixTimestamp FromDateTime(DateTime date)
        {
            // Local times are converted to UTC first, and fractional seconds are truncated toward
            // zero, so a time 1.9 s after the epoch gives 1.
            return new UnixTimestamp((long)(date.ToUniversalTime() - _epoch.Value).TotalSeconds);
        }

        /// <summary>
        /// Returns a UnixTimestamp for the current date and time.
        /// </summary>
        public static UnixTimestamp Now { get { return FromDateTime(DateTime.Now); } }
        /// <summary>
        /// Returns a UnixTimestamp for the current date and time in UTC.
        /// </summary>
        public static UnixTimestamp UtcNow { get { return FromDateTime(DateTime.UtcNow); } }

        /// <summary>
        /// Returns string representation.
        /// </summary>
        public override string ToString()
        {
            return Timestamp.ToString();
        }
    }
}
