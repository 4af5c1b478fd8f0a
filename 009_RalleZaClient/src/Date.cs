using System;

namespace RalleZa.Client
{
    /// <summary>
    /// A calendar date as a date input item carries it. Year, month and day are not range-checked,
    /// like the fields of Time.
    /// </summary>
    public sealed class Date
    {
        private int year;
        private int month;
        private int day;

        public int Year
        {
            get { return year; }
            set { this.year = value; }
        }

        public int Month
        {
            get { return month; }
            set { this.month = value; }
        }

        public int Day
        {
            get { return day; }
            set { this.day = value; }
        }

        /// <summary>
        /// Uses the local date at construction time.
        /// </summary>
        public Date()
        {
            DateTime today = DateTime.Today;
            this.year = today.Year;
            this.month = today.Month;
            this.day = today.Day;
        }

        public Date(int year, int month, int day)
        {
            this.year = year;
            this.month = month;
            this.day = day;
        }

        public override string ToString()
        {
            // Eight digits with no separator, so 5 March 2024 gives "20240305". This is the form
            // Parse reads.
            return this.year.ToString("0000") + this.month.ToString("00") + this.day.ToString("00");
        }

        public static Date Parse(string value)
        {
            // A null or blank value gives null instead of throwing.
            if (value == null || value.Trim().Length == 0) return null;

            try
            {
                Int32 year = Int32.Parse(value.Substring(0, 4));
                Int32 month = Int32.Parse(value.Substring(4, 2));
                Int32 day = Int32.Parse(value.Substring(6, 2));

                return new Date(year, month, day);
            }
            catch
            {
                return null;
            }
        }
    }
}
