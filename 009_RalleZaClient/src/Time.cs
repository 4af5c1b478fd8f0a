/*
 * Hour and minute pair with no range checks, written by ToString as four digits, HHmm, and read
 * back by Parse. Example: new Time(9, 5).ToString() gives "0905", and Parse("0905") gives hour 9
 * and minute 5.
 */
using System;

namespace RalleZa.Client
{
    public sealed class Time
    {
        private int hour;
        private int minute;

        public int Hour
        {
            get { return hour; }
            set { this.hour = value; }
        }

        public int Minute
        {
            get { return minute; }
            set { this.minute = value; }
        }

        public Time()
        {
            // Reading DateTime.Now once means the hour and minute come from the same instant, so
            // they cannot mismatch across a minute boundary.
            DateTime now = DateTime.Now;
            this.hour = now.Hour;
            this.minute = now.Minute;
        }

        public Time(int hour, int minute)
        {
            this.hour = hour;
            this.minute = minute;
        }

        public override string ToString()
        {
            return this.hour.ToString("00") + this.minute.ToString("00");
        }

        /// <summary>
        /// Returns null for null or blank input, and also for input shorter than four characters or
        /// with non-numeric digit pairs, since the catch turns those exceptions into null.
        /// Characters after the first four are ignored, so "0905xyz" still gives 9 and 5.
        /// </summary>
        public static Time Parse(string value)
        {
            if (value == null || value.Trim().Length == 0) return null;

            try
            {
                Int32 hour = Int32.Parse(value.Substring(0, 2));
                Int32 minute = Int32.Parse(value.Substring(2, 2));

                return new Time(hour, minute);
            }
            catch
            {
                return null;
            }
        }
    }
}
