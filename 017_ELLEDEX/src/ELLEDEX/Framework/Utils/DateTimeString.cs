using System;

namespace ELLEDEX.Framework.Utils
{
    /// <summary>
    /// Implements some simple conversion methods between standard datatypes and their string representation
    /// </summary>
    public class DateTimeString
    {
        #region Internal constants values

        /// <summary>
        /// Internal constant value for 1 minute
        /// </summary>
        static readonly int minuteSeconds = 60;
        /// <summary>
        /// These are 3600 and 86400 seconds.
        /// </summary>
        static readonly int hourSeconds = minuteSeconds * 60;
        static readonly int dayseconds = hourSeconds * 24;

        #endregion

        /// <summary>
        /// Creates a string representation of the days, hours, minutes for a value expressed in second
        /// </summary>
        /// <param name="seconds">Number of seconds to format</param>
        /// <returns></returns>
        public static string ToDayHourMinuteString(int seconds)
        {
            if (seconds <= 0)
                return string.Empty;

            string retval = string.Empty;

            // For example, 90061 seconds gives "1 day 1 hour 1 minute". Leftover seconds are
            // dropped, and zero units are still shown.
            int days = seconds / dayseconds;
            retval += (days + " day" + (days == 1 ? string.Empty : "s"));
            seconds = seconds % dayseconds;

            int hours = seconds / hourSeconds;
            retval += " " + hours + " hour" + (hours == 1 ? string.Empty : "s");
            seconds = seconds % hourSeconds;

            int minutes = seconds / minuteSeconds;
            retval += " " + minutes + " minute" + (minutes == 1 ? string.Empty : "s");

            return retval;
        }

        /// <summary>
        /// Creates a string representation of the days, hours, minutes for a value expressed in second
        /// </summary>
        /// <param name="seconds">Number of seconds to format</param>
        /// <param name="includeZeros"></param>
        /// <returns></returns>
        public static string ToDayHourMinuteStringFromInt64(long seconds, bool includeZeros = true)
        {
            // Zero or negative input returns an empty string.
            if (seconds <= 0)
                return string.Empty;

            string retval = string.Empty;

            long days = seconds / dayseconds;
            string day_day = days + " day" + (days == 1 ? string.Empty : "s");
            seconds = seconds % dayseconds;

            long hours = seconds / hourSeconds;
            string hour_hour = hours + " hour" + (hours == 1 ? string.Empty : "s");
            seconds = seconds % hourSeconds;

            long minutes = seconds / minuteSeconds;
            string hour_minute = minutes + " minute" + (minutes == 1 ? string.Empty : "s");

            if (includeZeros)
            {
                return day_day + " " + hour_hour + " " + hour_minute;
            }

            // With includeZeros false, zero units are omitted. For example, 3660 gives "1 hour 1
            // minute", and 30 gives an empty string.
            if (days > 0) retval = day_day;
            if (hours > 0)
            {
                if (retval.Length > 0) retval += " ";
                retval += hour_hour;
            }

            if (minutes > 0)
            {
                if (retval.Length > 0) retval += " ";
                retval += hour_minute;
            }

            return retval;
        }

        /// <summary>
        /// Creates a string representation of the days, hours, minutes for a value expressed in second
        /// </summary>
        /// <param name="seconds">Number of seconds to format</param>
        /// <returns></returns>
        public static string ToDayHourMinuteStringFromInt32(int seconds)
        {
            if (seconds <= 0)
                return string.Empty;

            string retval = string.Empty;

            int days = seconds / dayseconds;
            retval += (days + " day" + (days == 1 ? string.Empty : "s"));
            seconds = seconds % dayseconds;

            int hours = seconds / hourSeconds;
            retval += " " + hours + " hour" + (hours == 1 ? string.Empty : "s");
            seconds = seconds % hourSeconds;

            int minutes = seconds / minuteSeconds;
            retval += " " + minutes + " minute" + (minutes == 1 ? string.Empty : "s");

            return retval;
        }

        /// <summary>
        /// Creates a string representation of the days, hours, minutes and seconds for a value expressed in second
        /// </summary>
        /// <param name="seconds">Number of seconds to format</param>
        /// <returns></returns>
        public static string ToDayHourMinuteSecondString(int seconds)
        {
            string retval = ToDayHourMinuteString(seconds);
            // For a non-positive input the prefix is empty and the remainder keeps the sign, so -5
            // gives "-5 seconds" and 0 gives "0 seconds".
            seconds = seconds % minuteSeconds;

            if (retval.Length > 0)
                retval += " ";

            retval += seconds + " second" + (seconds == 1 ? string.Empty : "s");

            return retval;
        }

        /// <summary>
        /// Creates a string representation of the days, hours, minutes and seconds for a value expressed in second
        /// </summary>
        /// <param name="seconds">Number of seconds to format</param>
        /// <returns></returns>
        public static string ToSimpleDayMinuteHourSecondString(int seconds)
        {
            // Units are joined as "1 day - 2 hours". Once minutes or seconds follow, the " - " is
            // turned into a space and ",  " (comma plus two spaces) is added. So 93784 gives "1
            // day 2 hours,  3 minutes,  4 seconds".
            TimeSpan span = TimeSpan.FromSeconds(seconds);

            string retval = string.Empty;

            if (span.Days > 0)
                retval += span.Days + " day" + (span.Days == 1 ? string.Empty : "s");

            if (span.Hours > 0)
            {
                if (!string.IsNullOrWhiteSpace(retval))
                    retval += " - ";

                retval += span.Hours + " hour" + (span.Hours == 1 ? string.Empty : "s");
            }

            if (span.Minutes > 0)
            {
                if (!string.IsNullOrWhiteSpace(retval))
                {
                    if (retval.Contains(" - "))
                        retval = retval.Replace(" - ", " ");

                    if (!retval.EndsWith(", "))
                        retval += ", ";

                    retval += " ";
                }

                retval += span.Minutes + " minute" + (span.Minutes == 1 ? string.Empty : "s");
            }

            if (span.Seconds > 0)
            {
                if (!string.IsNullOrWhiteSpace(retval))
                {
                    if (retval.Contains(" - "))
                        retval = retval.Replace(" - ", " ");

                    if (!retval.EndsWith(", "))
                        retval += ", ";

                    retval += " ";
                }


                retval += span.Seconds + " second" + (span.Seconds == 1 ? string.Empty : "s");
            }

            if (!string.IsNullOrWhiteSpace(retval))
                return retval;

            // Returned for zero. Negative input also lands here, since every TimeSpan part is then
            // negative.
            return "less than a second";
        }
    }

}
