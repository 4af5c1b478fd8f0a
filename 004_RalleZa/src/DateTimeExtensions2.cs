using System;
using System.Globalization;

internal static class DateTimeExtensions2
{
    /// <summary>
    /// Converts to local time and writes the local offset from UTC after it (e.g. +02:00).
    /// </summary>
    public static string ToLocalTimeString(this DateTime idate)
    {
        return idate.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture);
    }
}
