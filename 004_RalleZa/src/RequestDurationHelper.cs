/*
 * Estimates, in seconds, how long until a reboot request takes effect, using its decoded
 * arguments: argument 0 selects the mode, argument 1 holds minutes and argument 2 holds a
 * scheduled time.
 */
using System;
using System.Globalization;
using System.Linq;
using RalleZa.Types;

public static class RequestDurationHelper
{
    public static double GetDuration(this Request request)
    {
        return GetDurationFrom(request, DateTime.UtcNow);
    }

    public static double GetDurationFrom(this Request request, DateTime now)
    {
        if (request.Command != Command.Reboot)
        {
            throw new ArgumentException("The request command is not supported.", "request");
        }

        string[] arguments = CommandSettings.DecodeArguments(request.Arguments);
        if (arguments == null)
        {
            // Null decoded arguments give a duration of 0.
            return 0d;
        }

        // A missing or non-numeric mode defaults to 0, which returns 5 seconds.
        int mode = ParseInt(arguments.ElementAtOrDefault(0), 0);
        switch (mode)
        {
            case 1:
                // Minutes default to 1; e.g. 3 gives 180 seconds, and zero or negative values give
                // 0.
                int minutes = ParseInt(arguments.ElementAtOrDefault(1), 1);
                int seconds = minutes * 60;
                return seconds > 0 ? seconds : 0;
            case 2:
                string scheduled = arguments.ElementAtOrDefault(2);
                DateTime scheduledTime;
                // An absent or unparsable time falls back to five seconds after now. Parsed times
                // are read as local and converted to UTC, so now is expected in UTC, which is what
                // GetDuration passes.
                if (string.IsNullOrWhiteSpace(scheduled) || !DateTime.TryParse(scheduled, CultureInfo.CurrentCulture, DateTimeStyles.AssumeLocal | DateTimeStyles.AdjustToUniversal, out scheduledTime))
                {
                    scheduledTime = now.AddSeconds(5d);
                }
                // A time at or before now returns NaN instead of a negative duration.
                if (!(scheduledTime > now))
                {
                    return double.NaN;
                }
                return (scheduledTime - now).TotalSeconds;
            case 0:
                return 5d;
            default:
                throw new ArgumentOutOfRangeException("mode", string.Format("Unknown mode {0}.", mode));
        }
    }

    private static int ParseInt(string value, int defaultValue)
    {
        int result;
        if (string.IsNullOrWhiteSpace(value) || !int.TryParse(value, out result))
        {
            return defaultValue;
        }
        return result;
    }
}
