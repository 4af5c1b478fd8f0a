/*
 * Computes the next UTC run time of a SampleRecord schedule and describes the schedule in words.
 * Label names a time zone, Timestamp is the start, Misses picks the interval type, Hits is the
 * interval count and Errors holds day or sub-interval flags. Start and current time are converted
 * to local times in that zone and truncated to whole minutes. They are then walked forward by
 * interval type until strictly past the current time and converted back to UTC.
 */
using System;
using System.Collections.Generic;
using RalleZa.Types;
using NodaTime;

public sealed class ScheduleCalculator
{
    /// <summary>
    /// A null schedule throws ArgumentNullException and an unrecognised interval type throws
    /// ArgumentException.
    /// </summary>
    public static DateTime GetNextRunUtc(SampleRecord schedule, DateTime dateTime)
    {
        return GetNextFrequencySchedule(schedule, dateTime);
    }

    private static DateTime GetNextFrequencySchedule(SampleRecord schedule, DateTime dateTime)
    {
        if (schedule == null)
        {
            throw new ArgumentNullException(nameof(schedule));
        }

        // Both times are truncated to whole minutes first, so a current time inside the scheduled
        // minute compares equal to it and the result moves on to the next occurrence.
        var tz = GetDateTimeZone(schedule.Label);
        var scheduleStartDate = GetLocalDateTime(schedule.Timestamp, tz).LocalDateTime;
        var currentDate = GetLocalDateTime(dateTime, tz).LocalDateTime;

        // make sure we calculate it in the same timezone.
        var scheduleIntervalType = ScheduleFrequencyIntervalType.Parse(schedule.Misses);
        // For DAILY and MONTHLY_DAY_OF_WEEK, a start still in the future is returned unchanged.
        var relativeDate = scheduleStartDate;
        if (scheduleIntervalType == ScheduleFrequencyIntervalType.DAILY)
        {
            if (scheduleStartDate <= currentDate)
            {
                // Whole days from start to now, rounded up to the next multiple of Hits. Start 1
                // Jan 10:00, now 8 Jan 09:00, Hits 3 gives 6 whole days, add = (6 / 3 + 1) * 3 =
                // 9, so 10 Jan 10:00. A Hits of zero throws DivideByZeroException.
                var diffTime = Period.Between(scheduleStartDate, currentDate, PeriodUnits.Days);
                var add = (diffTime.Days / schedule.Hits + 1) * schedule.Hits;
                relativeDate = scheduleStartDate.Plus(Period.FromDays(add));
            }
        }
        else if (scheduleIntervalType == ScheduleFrequencyIntervalType.WEEKLY)
        {
            // Moves the start forward to its first scheduled weekday. Entering a Monday with Hits
            // above 1 skips Hits - 1 further weeks, so only every Hits-th week, counted from the
            // start week, is active.
            while (!IsDayOfWeekScheduled(relativeDate.DayOfWeek, schedule.Errors))
            {
                relativeDate = relativeDate.PlusDays(1);
                if (relativeDate.DayOfWeek == IsoDayOfWeek.Monday && schedule.Hits > 1)
                {
                    relativeDate = relativeDate.PlusWeeks(schedule.Hits - 1);
                }
            }

            // When more than Hits whole weeks behind, jump ahead by a multiple of Hits weeks so
            // the active-week alignment is kept.
            var diffTime = Period.Between(relativeDate, currentDate, PeriodUnits.Weeks);
            if (diffTime.Weeks > schedule.Hits)
            {
                relativeDate = relativeDate.Plus(Period.FromWeeks((diffTime.Weeks - (diffTime.Weeks % schedule.Hits))));
            }

            // Steps day by day to the first scheduled day after now. Example: start Monday 1 Jan
            // 2024 09:00, flags Monday and Thursday, Hits 2, now Wednesday 17 Jan 12:00. No jump
            // is made, since 2 weeks is not more than 2; the walk passes 4 Jan, skips from 8 Jan
            // to 15 Jan, passes 15 Jan and stops at Thursday 18 Jan 09:00.
            while (!IsDayOfWeekScheduled(relativeDate.DayOfWeek, schedule.Errors) || relativeDate <= currentDate)
            {
                relativeDate = relativeDate.PlusDays(1);
                if (relativeDate.DayOfWeek == IsoDayOfWeek.Monday && schedule.Hits > 1)
                {
                    relativeDate = relativeDate.PlusWeeks(schedule.Hits - 1);
                }
            }
        }
        else if (scheduleIntervalType == ScheduleFrequencyIntervalType.MONTHLY)
        {
            var subInterval = (ScheduleFrequencySubIntervalType)schedule.Errors;
            // Month arithmetic runs on the first of the month, keeping the start's time of day.
            relativeDate = scheduleStartDate - Period.FromDays(scheduleStartDate.Day - 1);

            // Under LAST_WORK_DAY the target is the day before the month's last day, so a start on
            // the last day itself has already passed that month's target and counting begins a
            // month later.
            if ((ScheduleFrequencySubIntervalType.LAST_WORK_DAY == subInterval)
                && (scheduleStartDate.Day > (scheduleStartDate.Calendar.GetDaysInMonth(scheduleStartDate.Year, scheduleStartDate.Month) - 1)))
            {
                // move it to the next interval ahead :)
                relativeDate = relativeDate.PlusMonths(1);
            }

            // Jumps to the current month rounded down to a multiple of Hits months from the start
            // month; a current time before the start gives no jump.
            var diffTime = Period.Between(relativeDate, currentDate - Period.FromDays(currentDate.Day - 1), PeriodUnits.Months);
            if (diffTime.Months > 0)
            {
                relativeDate = relativeDate.Plus(Period.FromMonths(diffTime.Months - diffTime.Months % schedule.Hits));
            }

            //find closest schedule
            while (true)
            {
                // The target day is the start's day of month, the month's last day, or for
                // LAST_WORK_DAY the day before it, a calendar day with no weekday check.
                var day = scheduleStartDate.Day;
                if (ScheduleFrequencySubIntervalType.LAST_DAY_OF_THE_MONTH == subInterval || ScheduleFrequencySubIntervalType.LAST_WORK_DAY == subInterval)
                {
                    day = relativeDate.Calendar.GetDaysInMonth(relativeDate.Year, relativeDate.Month);
                    if (ScheduleFrequencySubIntervalType.LAST_WORK_DAY == subInterval)
                    {
                        day--;
                    }
                }
                //make sure there is a day equal or greater than the last day
                while (relativeDate.Calendar.GetDaysInMonth(relativeDate.Year, relativeDate.Month) < day)
                {
                    relativeDate += Period.FromMonths(schedule.Hits);
                }

                var tempDate = relativeDate + Period.FromDays(day - 1);
                if (tempDate > currentDate)
                {
                    relativeDate = tempDate;
                    break;
                }

                relativeDate += Period.FromMonths(schedule.Hits);
            }
        }
        else if (ScheduleFrequencyIntervalType.MONTHLY_DAY_OF_WEEK == scheduleIntervalType)
        {
            if (scheduleStartDate <= currentDate)
            {
                //calc the closest to date,
                //start at the startDate, go interval by interval, until we reach an interval bigger than the supplied date, subtract one interval
                //go up from there

                var week = 0;
                // Month count from the start to now on dates only, taken before relativeDate
                // moves.
                var diffTime = Period.Between(relativeDate.Date, currentDate.Date, PeriodUnits.Months);
                // week is the zero-based week of the month holding the start day: days 1 to 7 give
                // 0, 8 to 14 give 1.
                if (scheduleStartDate.Day > 1)
                {
                    relativeDate = scheduleStartDate.PlusDays(-(scheduleStartDate.Day - 1));
                    week = (int)Period.Between(relativeDate, scheduleStartDate, PeriodUnits.Weeks).Weeks;
                }

                if (diffTime.Months >= 0)
                {
                    // Moves past the current month to the next multiple of Hits months counted
                    // from the start month; the loop below then steps by Hits months.
                    relativeDate = relativeDate.Plus(Period.FromMonths((diffTime.Months / schedule.Hits + 1) * schedule.Hits));
                }

                LocalDateTime temp;
                // Finds the first matching weekday in the month, adds week weeks, and skips months
                // where that lands in the next month. Example: start Tuesday 9 Jan 2024 10:00
                // gives week 1; now 20 Feb with Hits 1 gives one month, so the search begins 1
                // Mar, finds Tuesday 5 Mar and returns 12 Mar 10:00.
                while (true)
                {
                    temp = relativeDate;
                    while (temp.DayOfWeek != scheduleStartDate.DayOfWeek)
                    {
                        temp = temp.PlusDays(1);
                    }

                    if (week > 0)
                    {
                        temp = temp.PlusWeeks(week);
                    }

                    if (temp.Month != relativeDate.Month)
                    {
                        relativeDate = relativeDate.PlusMonths(schedule.Hits);
                        continue;
                    }

                    if (temp > currentDate)
                    {
                        break;
                    }

                    relativeDate = relativeDate.PlusMonths(schedule.Hits);
                }

                relativeDate = temp;
            }
        }
        else
        {
            throw new ArgumentException(@"Invalid schedule interval type");
        }

        // A null zone means the local time is UTC; otherwise a local time skipped or repeated by a
        // daylight-saving change is resolved leniently instead of throwing.
        return tz == null ? relativeDate.InUtc().ToDateTimeUtc() : relativeDate.InZoneLeniently(tz).ToDateTimeUtc();
    }

    /// <summary>
    /// Returns a string describing the frequency schedule in natural language.
    /// </summary>
    /// <param name="schedule">Existing schedule.</param>
    /// <param name="webPageName">Web name of the WebPage.</param>
    /// <returns>Description of the frequency schedule in natural language.</returns>
    public static string DescribeSchedule(SampleRecord schedule, string webPageName)
    {
        if (schedule == null)
        {
            return @"Null (error)";
        }

        var sb = new System.Text.StringBuilder();
        var subInterval = (ScheduleFrequencySubIntervalType)schedule.Errors;
        var tz = schedule.Label;

        // in case timezone is defauled [null/empty] then use UTC timezone
        if (string.IsNullOrWhiteSpace(tz) || !string.IsNullOrWhiteSpace(webPageName))
        {
            tz = @"Default [UTC]";
        }

        // Times are shown in the schedule's own zone (a blank Label gives UTC); "Default [UTC]" is
        // display text only.
        var nextOccuenceInTimeZone = GetLocalDateTime(schedule.Timestamp, GetDateTimeZone(schedule.Label));
        //_type_ of Schedule
        switch (schedule.Misses)
        {
            case 1:
                sb.Append(schedule.Hits == 1 ? "Every minute" : $"Every {schedule.Hits} minutes");
                break;
            case 2:
            {
                var justMe = schedule.Hits == 1;

                sb.Append(justMe ? "Every day" : $"Every {schedule.Hits} days");

                if (subInterval == ScheduleFrequencySubIntervalType.ALL_DAYS)
                {
                    sb.Append(justMe ? " at:\r\n- Sunday" : ":\r\n- Sunday");
                }
                else if (subInterval == ScheduleFrequencySubIntervalType.WEEKDAYS)
                {
                    sb.Append(@" on all ");
                    if (!justMe)
                    {
                        sb.Append('s');
                    }

                    sb.Append(@"working days [Monday - Friday]");
                }
                else
                {
                    var values = new List<string>();
                    // Flags are read Monday first, so the listed order is fixed whatever the bit
                    // values are.
                    if ((subInterval & ScheduleFrequencySubIntervalType.MONDAY) == ScheduleFrequencySubIntervalType.MONDAY)
                    {
                        values.Add("Monday");
                    }

                    if ((subInterval & ScheduleFrequencySubIntervalType.TUESDAY) == ScheduleFrequencySubIntervalType.TUESDAY)
                    {
                        values.Add("Tuesday");
                    }

                    if ((subInterval & ScheduleFrequencySubIntervalType.WEDNESDAY) == ScheduleFrequencySubIntervalType.WEDNESDAY)
                    {
                        values.Add("Wednsday");
                    }

                    if ((subInterval & ScheduleFrequencySubIntervalType.THURSDAY) == ScheduleFrequencySubIntervalType.THURSDAY)
                    {
                        values.Add("Thursday");
                    }

                    if ((subInterval & ScheduleFrequencySubIntervalType.FRIDAY) == ScheduleFrequencySubIntervalType.FRIDAY)
                    {
                        values.Add("Friday");
                    }

                    if ((subInterval & ScheduleFrequencySubIntervalType.SATURDAY) == ScheduleFrequencySubIntervalType.SATURDAY)
                    {
                        values.Add("Satuday");
                    }

                    if ((subInterval & ScheduleFrequencySubIntervalType.SUNDAY) == ScheduleFrequencySubIntervalType.SUNDAY)
                    {
                        values.Add("Sunday");
                    }

                    // Joins with commas and a final "and": Monday, Tuesday and Friday.
                    for (var i = 0; i < values.Count; i++)
                    {
                        sb.Append(values[i]);
                        if (i + 1 != values.Count)
                        {
                            sb.Append(i + 2 == values.Count ? " and " : ", ");
                        }
                    }
                }
            }

                break;
            case 3:
            {
                var justMe = schedule.Hits == 1;
                sb.Append(justMe ? "Every month" : $"Every {schedule.Hits} months");
                sb.Append(" on the");
                // The last-day flag wins when both last-day flags are set; with neither, the day
                // of the start timestamp in the schedule's zone is shown.
                if ((subInterval & ScheduleFrequencySubIntervalType.LAST_DAY_OF_THE_MONTH) == ScheduleFrequencySubIntervalType.LAST_DAY_OF_THE_MONTH)
                {
                    sb.Append(" last day of the month");
                }
                else if ((subInterval & ScheduleFrequencySubIntervalType.LAST_WORK_DAY) == ScheduleFrequencySubIntervalType.LAST_WORK_DAY)
                {
                    sb.Append(" last working day of the month");
                }
                else
                {
                    sb.Append($" {nextOccuenceInTimeZone.Day}");
                }
            }

                break;
            case 4:
            {
                var justMe = schedule.Hits == 1;
                sb.Append(justMe ? "Every month" : $"Every {schedule.Hits} months");
                sb.Append(@" on the ");
                sb.Append(Nth(nextOccuenceInTimeZone));
            }

                break;
        }

        // With no web page name, the zone id is shown with underscores as spaces, so
        // America/New_York becomes America/New York.
        var dateForNextRunMsg = @" [" + (string.IsNullOrWhiteSpace(webPageName) ? tz.Replace('_', ' ') : webPageName) + @" time]";

        return $"{sb} at {nextOccuenceInTimeZone} on {nextOccuenceInTimeZone}{dateForNextRunMsg}";
    }

    /// <summary>
    /// Wrapper for <see cref = "DateTimeZoneProviders.Tzdb">DateTimeZoneProviders.Tzdb.</see>
    /// </summary>
    /// <param name="zone">The name of the timezone.</param>
    /// <returns></returns>
    private static DateTimeZone GetDateTimeZone(string zone)
    {
        // A blank name gives null, which callers treat as UTC; an id unknown to the tz database
        // throws.
        return string.IsNullOrWhiteSpace(zone) ? null : DateTimeZoneProviders.Tzdb[zone];
    }

    /// <summary>
    /// Returns local date from UTC date in a particular timezone.
    /// </summary>
    /// <param name="dateTime">UTC date (if kind=unspecified it will use utc)</param>
    /// <param name="timeZone">Timezone</param>
    /// <returns></returns>
    private static ZonedDateTime GetLocalDateTime(DateTime dateTime, DateTimeZone timeZone)
    {
        // Insure that even dates that are gotten from serialization that lost the DataTimeKind whould translate to the right Instant.
        if (dateTime.Kind == DateTimeKind.Unspecified)
        {
            dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
        }

        // clean up accuracy
        var iWantToCleanThisUpIfAvailable = dateTime.ToUniversalTime();
        // After conversion to UTC, milliseconds then seconds are removed, so 10:15:42.250 becomes
        // 10:15:00.
        iWantToCleanThisUpIfAvailable = iWantToCleanThisUpIfAvailable.AddMilliseconds(-dateTime.Millisecond);
        var date = iWantToCleanThisUpIfAvailable.AddSeconds(-dateTime.Second);
        var instant = Instant.FromDateTimeUtc(date);

        return timeZone == null ? instant.InUtc() : instant.InZone(timeZone);
    }

    /// <summary>
    /// NOT_SET selects every day; otherwise the weekday's flag must be set in subInterval, so with
    /// Monday and Friday flags Friday gives true and Tuesday false.
    /// </summary>
    private static bool IsDayOfWeekScheduled(IsoDayOfWeek dayOfWeek, int subInterval)
    {
        var selectedSubInterval = (ScheduleFrequencySubIntervalType)subInterval;

        if (selectedSubInterval == ScheduleFrequencySubIntervalType.NOT_SET)
        {
            return true;
        }

        var currentSubInterval = ScheduleFrequencySubIntervalType.NOT_SET;
        switch (dayOfWeek)
        {
            case IsoDayOfWeek.Monday:
                currentSubInterval = ScheduleFrequencySubIntervalType.MONDAY;
                break;
            case IsoDayOfWeek.Tuesday:
                currentSubInterval = ScheduleFrequencySubIntervalType.TUESDAY;
                break;
            case IsoDayOfWeek.Wednesday:
                currentSubInterval = ScheduleFrequencySubIntervalType.WEDNESDAY;
                break;
            case IsoDayOfWeek.Thursday:
                currentSubInterval = ScheduleFrequencySubIntervalType.THURSDAY;
                break;
            case IsoDayOfWeek.Friday:
                currentSubInterval = ScheduleFrequencySubIntervalType.FRIDAY;
                break;
            case IsoDayOfWeek.Saturday:
                currentSubInterval = ScheduleFrequencySubIntervalType.SATURDAY;
                break;
            case IsoDayOfWeek.Sunday:
                currentSubInterval = ScheduleFrequencySubIntervalType.SUNDAY;
                break;
        }

        // Only IsoDayOfWeek.None leaves the value unset, and it counts as scheduled.
        if (currentSubInterval == ScheduleFrequencySubIntervalType.NOT_SET)
        {
            return true;
        }

        return (selectedSubInterval & currentSubInterval) == currentSubInterval;
    }

    private static string Nth(ZonedDateTime date)
    {
        // Zero-based week of the month: days 1 to 7 give 0, day 14 gives 2 - 1 = 1 (second), day
        // 15 gives 2 (third); days 29 to 31 give 4, the last entry of ths.
        var occurance = (date.Day / 7);
        if (date.Day % 7 == 0)
        {
            occurance--;
        }

        var ths = new[] { "first", "second", "third", "fourth", "fifth" };
        return $"{ths[occurance]} {date.DayOfWeek}";
    }
}
