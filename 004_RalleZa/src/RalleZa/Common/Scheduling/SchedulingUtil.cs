using System;
using NodaTime;
using RalleZa.Types;

namespace RalleZa.Common.Scheduling
{
    /// <summary>
    /// When a schedule runs next. Occurrences keep the start's time of day in the schedule's zone.
    /// </summary>
    public static class SchedulingUtil
    {
        /// <summary>
        /// The first occurrence after now (UTC): daily every Frequency days; weekly every Frequency
        /// weeks (weeks counted from the start's Monday) on the flagged days (any day when none
        /// is flagged); monthly every Frequency months on the start's day of the month, its last
        /// day or the day before that (LAST_WORK_DAY), months without that day skipped; monthly on
        /// the weekday and week of the month of the start. A frequency below 1 counts as 1.
        /// </summary>
        public static DateTime ComputeNextExecution(ScheduleObject schedule, DateTime now)
        {
            if (schedule == null)
            {
                throw new ArgumentNullException(nameof(schedule));
            }

            DateTimeZone zone = (string.IsNullOrWhiteSpace(schedule.Timezone) ? null : DateTimeZoneProviders.Tzdb.GetZoneOrNull(schedule.Timezone)) ?? DateTimeZone.Utc;
            LocalDateTime start = Instant.FromDateTimeUtc(DateTime.SpecifyKind(schedule.StartDate, DateTimeKind.Utc)).InZone(zone).LocalDateTime;
            LocalDateTime current = Instant.FromDateTimeUtc(DateTime.SpecifyKind(now, DateTimeKind.Utc)).InZone(zone).LocalDateTime;
            int every = Math.Max(1, schedule.Frequency);
            var days = (ScheduleFrequencySubIntervalType)schedule.FrequencySubinterval;
            ScheduleFrequencyIntervalType interval = ScheduleFrequencyIntervalType.Parse(schedule.FrequencyInterval);

            LocalDateTime next;
            if (interval == ScheduleFrequencyIntervalType.DAILY)
            {
                next = start;
                if (start <= current)
                {
                    long elapsed = Period.Between(start, current, PeriodUnits.Days).Days;
                    next = start.PlusDays((int)((elapsed / every + 1) * every));
                }
            }
            else if (interval == ScheduleFrequencyIntervalType.WEEKLY)
            {
                LocalDate firstMonday = start.Date.PlusDays(1 - (int)start.DayOfWeek);
                next = start;
                while (next <= current || !IsWeeklyDay(next, firstMonday, every, days))
                {
                    next = next.PlusDays(1);
                }
            }
            else if (interval == ScheduleFrequencyIntervalType.MONTHLY || interval == ScheduleFrequencyIntervalType.MONTHLY_DAY_OF_WEEK)
            {
                LocalDateTime month = start.PlusDays(1 - start.Day);
                int weekOfMonth = (start.Day - 1) / 7;
                while (true)
                {
                    LocalDateTime? candidate = interval == ScheduleFrequencyIntervalType.MONTHLY
                        ? MonthlyDay(month, start.Day, days)
                        : MonthlyWeekday(month, start.DayOfWeek, weekOfMonth);
                    if (candidate.HasValue && candidate.Value >= start && candidate.Value > current)
                    {
                        next = candidate.Value;
                        break;
                    }

                    month = month.PlusMonths(every);
                }
            }
            else
            {
                throw new ArgumentException("Unknown schedule interval " + schedule.FrequencyInterval);
            }

            return next.InZoneLeniently(zone).ToDateTimeUtc();
        }

        private static bool IsWeeklyDay(LocalDateTime day, LocalDate firstMonday, int every, ScheduleFrequencySubIntervalType days)
        {
            long week = Period.Between(firstMonday, day.Date, PeriodUnits.Days).Days / 7;
            var flag = (ScheduleFrequencySubIntervalType)(1 << ((int)day.DayOfWeek - 1));
            return week % every == 0 && ((days & ScheduleFrequencySubIntervalType.ALL_DAYS) == 0 || (days & flag) != 0);
        }

        private static LocalDateTime? MonthlyDay(LocalDateTime month, int startDay, ScheduleFrequencySubIntervalType days)
        {
            int length = month.Calendar.GetDaysInMonth(month.Year, month.Month);
            int day = days == ScheduleFrequencySubIntervalType.LAST_DAY_OF_THE_MONTH ? length
                : days == ScheduleFrequencySubIntervalType.LAST_WORK_DAY ? length - 1
                : startDay;
            return day <= length ? month.PlusDays(day - 1) : (LocalDateTime?)null;
        }

        private static LocalDateTime? MonthlyWeekday(LocalDateTime month, IsoDayOfWeek weekday, int weekOfMonth)
        {
            LocalDateTime day = month;
            while (day.DayOfWeek != weekday)
            {
                day = day.PlusDays(1);
            }

            day = day.PlusWeeks(weekOfMonth);
            return day.Month == month.Month ? day : (LocalDateTime?)null;
        }
    }
}
