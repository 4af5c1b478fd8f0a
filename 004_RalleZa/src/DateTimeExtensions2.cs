using System;
using System.Globalization;

internal static class DateTimeExtensions2
{
    /// <summary>
    /// Converts to local time but keeps a literal Z suffix, so the text does not carry the local
    /// offset.
    /// </summary>
    public static string ToLocalTimeString(this DateTime idate)
    {
        return idate.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
    }
}
