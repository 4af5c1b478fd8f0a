/*
 * Turns the timestamp text Nmap writes, such as a host's last boot time, into a DateTime, and
 * returns null instead of throwing for text that doesn't fit. The weekday token is skipped, the
 * month name is mapped to its number through the private enum, and day, time and year are parsed
 * as integers.
 */
using RalleZa.Discovery.Types;
using System;
using System.Security.Cryptography;

namespace RalleZa.Discovery.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Nmap Date/Time Format Example: Fri Nov 20 15:36:43 2015
        /// </summary>
        /// <param name="nmapDateTime"></param>
        /// <returns></returns>
        public static DateTime? CreateDateTimeFromNmapDateTimeFormat(this string nmapDateTime)
        {
            try
            {
                if (string.IsNullOrEmpty(nmapDateTime))
                    return null;

                // Runs of spaces collapse, so a padded day as in "Nov  5" still yields the five
                // tokens weekday, month, day, time and year.
                string[] dtArray = nmapDateTime.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                if (dtArray.Length != 5)
                    return null;

                // Get Month
                string month = string.IsNullOrEmpty(dtArray[1]) ? string.Empty : dtArray[1];
                // Case-insensitive name lookup; an unknown month throws and ends in the null
                // return of the catch.
                object mnth = Enum.Parse(typeof(Month), month, true);

                // Get Day
                int day = string.IsNullOrEmpty(dtArray[2]) ? 0 : int.Parse(dtArray[2]);

                // Get Year
                int year = string.IsNullOrEmpty(dtArray[4]) ? 0 : int.Parse(dtArray[4]);

                // Get Time(HH:mm:ss)
                string time = string.IsNullOrEmpty(dtArray[3]) ? string.Empty : dtArray[3];

                int hr = 0, min = 0, sec = 0;
                if (!string.IsNullOrEmpty(time))
                {
                    // A time with fewer than three parts makes the indexing below throw, which
                    // also returns null.
                    string[] tTime = time.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    hr = string.IsNullOrEmpty(tTime[0]) ? 0 : int.Parse(tTime[0]);
                    min = string.IsNullOrEmpty(tTime[1]) ? 0 : int.Parse(tTime[1]);
                    sec = string.IsNullOrEmpty(tTime[2]) ? 0 : int.Parse(tTime[2]);
                }

                // Example: "Fri Nov 20 15:36:43 2015" gives month 11, day 20, 15:36:43 and year
                // 2015; an impossible date such as Feb 30 throws here and returns null.
                return new DateTime(year, (int)mnth, day, hr, min, sec);
            }
            catch (Exception)
            {
                return null;
            }
        }        

        private enum Month
        {
            Jan = 1,
            Feb = 2,
            Mar = 3,
            Apr = 4,
            May = 5,
            Jun = 6,
            Jul = 7,
            Aug = 8,
            Sep = 9,
            Oct = 10,
            Nov = 11,
            Dec = 12
        }
    }
}
