/*
 * Returns the system time zone's TZDB id through NodaTime. If that fails, it uses the id of a
 * fixed-offset zone for the current UTC offset, and if that also fails, a fixed string.
 */
using System;
using NodaTime;

public static class TimeZoneHelper
{
    public static string GetSystemTimeZoneId()
    {
        try
        {
            return DateTimeZoneProviders.Tzdb.GetSystemDefault().Id;
        }
        catch
        {
            try
            {
                Offset val = Offset.FromTicks(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).Ticks);
                return DateTimeZone.ForOffset(val).Id;
            }
            catch
            {
                return StringResolver.GetString(-3808072);
            }
        }
    }
}
