using System;

namespace RalleZa.Common.Scheduling
{
    /// <summary>
    /// A repeating schedule: every Frequency intervals of the FrequencyInterval kind (a
    /// ScheduleFrequencyIntervalType id), on the days FrequencySubinterval names (its flags), from
    /// StartDate (UTC), wall-clock times taken in the Timezone (a tz database id; UTC when not set).
    /// </summary>
    public sealed class ScheduleObject
    {
        public int Frequency { get; set; }

        public int FrequencyInterval { get; set; }

        public int FrequencySubinterval { get; set; }

        public DateTime StartDate { get; set; }

        public string Timezone { get; set; }
    }
}
