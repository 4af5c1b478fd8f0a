using System;

namespace RalleZa.Types
{
    /// <summary>
    /// Days a schedule runs on: week days as flags, or one of the month's last days.
    /// </summary>
    [Flags]
    public enum ScheduleFrequencySubIntervalType
    {
        NOT_SET = 0,
        MONDAY = 1,
        TUESDAY = 2,
        WEDNESDAY = 4,
        THURSDAY = 8,
        FRIDAY = 16,
        SATURDAY = 32,
        SUNDAY = 64,
        WEEKDAYS = MONDAY | TUESDAY | WEDNESDAY | THURSDAY | FRIDAY,
        ALL_DAYS = WEEKDAYS | SATURDAY | SUNDAY,
        LAST_DAY_OF_THE_MONTH = 128,
        LAST_WORK_DAY = 256
    }
}
