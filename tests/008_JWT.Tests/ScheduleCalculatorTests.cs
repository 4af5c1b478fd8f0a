using System;
using RalleZa.Types;
using Xunit;

namespace PCMonitorManager.Tests
{
    public class ScheduleCalculatorTests
    {
        private static SampleRecord Schedule(ScheduleFrequencyIntervalType interval, int every, ScheduleFrequencySubIntervalType days, DateTime startUtc, string zone = null)
        {
            return new SampleRecord { Misses = interval.Id, Hits = every, Errors = (int)days, Timestamp = startUtc, Label = zone };
        }

        private static DateTime Utc(int year, int month, int day, int hour)
        {
            return new DateTime(year, month, day, hour, 0, 0, DateTimeKind.Utc);
        }

        [Fact]
        public void Daily_LandsOnTheNextDayOfTheGridAndKeepsTheWallClockTimeOfItsZone()
        {
            Assert.Equal(Utc(2024, 1, 10, 10), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.DAILY, 3, 0, Utc(2024, 1, 1, 10)), Utc(2024, 1, 8, 12)));
            // 09:00 in Berlin is 08:00 UTC in winter and 07:00 UTC in summer.
            Assert.Equal(Utc(2024, 7, 2, 7), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.DAILY, 1, 0, Utc(2024, 1, 1, 8), "Europe/Berlin"), Utc(2024, 7, 1, 12)));
            // A start still ahead is the next run.
            Assert.Equal(Utc(2030, 1, 1, 10), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.DAILY, 2, 0, Utc(2030, 1, 1, 10)), Utc(2024, 1, 1, 0)));
        }

        [Fact]
        public void Weekly_TakesTheNextTickedDayAndSkipsTheWeeksNotDue()
        {
            ScheduleFrequencySubIntervalType mondayAndWednesday = ScheduleFrequencySubIntervalType.MONDAY | ScheduleFrequencySubIntervalType.WEDNESDAY;
            // 2024-01-01 is a Monday; on Wednesday the 3rd at 10:00 that day's 09:00 run is past.
            Assert.Equal(Utc(2024, 1, 8, 9), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.WEEKLY, 1, mondayAndWednesday, Utc(2024, 1, 1, 9)), Utc(2024, 1, 3, 10)));
            Assert.Equal(Utc(2024, 1, 15, 9), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.WEEKLY, 2, mondayAndWednesday, Utc(2024, 1, 1, 9)), Utc(2024, 1, 3, 10)));
        }

        [Fact]
        public void Monthly_LastDayLastWorkDayAndNthWeekday()
        {
            Assert.Equal(Utc(2024, 2, 29, 10), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.MONTHLY, 1, ScheduleFrequencySubIntervalType.LAST_DAY_OF_THE_MONTH, Utc(2024, 1, 15, 10)), Utc(2024, 2, 10, 12)));
            Assert.Equal(Utc(2024, 2, 28, 10), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.MONTHLY, 1, ScheduleFrequencySubIntervalType.LAST_WORK_DAY, Utc(2024, 1, 15, 10)), Utc(2024, 2, 10, 12)));
            // 2024-01-10 is the second Wednesday of January; the next is 2024-02-14.
            Assert.Equal(Utc(2024, 2, 14, 10), ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.MONTHLY_DAY_OF_WEEK, 1, 0, Utc(2024, 1, 10, 10)), Utc(2024, 1, 20, 0)));
        }

        [Fact]
        public void Describe_NamesTheDayOfTheMonthInTheSchedulesZoneOrPage()
        {
            // DescribeSchedule numbers its kinds 1 to 4; 3 is monthly on a day of the month.
            SampleRecord monthly = new SampleRecord { Misses = 3, Hits = 1, Timestamp = Utc(2024, 1, 15, 10) };
            Assert.Matches(@"^Every month on the 15 at .* \[Default \[UTC\] time\]$", ScheduleCalculator.DescribeSchedule(monthly, null));
            monthly.Label = "Europe/Berlin";
            Assert.Matches(@"T11:00.* \[Intranet time\]$", ScheduleCalculator.DescribeSchedule(monthly, "Intranet"));
        }

        [Fact]
        public void RefusesNoScheduleAnUnknownIntervalAndAZeroStep()
        {
            Assert.Throws<ArgumentNullException>(() => ScheduleCalculator.GetNextRunUtc(null, DateTime.UtcNow));
            Assert.Throws<ArgumentException>(() => ScheduleCalculator.GetNextRunUtc(new SampleRecord { Misses = 9, Hits = 1, Timestamp = Utc(2024, 1, 1, 0) }, Utc(2024, 2, 1, 0)));
            Assert.Throws<DivideByZeroException>(() => ScheduleCalculator.GetNextRunUtc(Schedule(ScheduleFrequencyIntervalType.DAILY, 0, 0, Utc(2024, 1, 1, 10)), Utc(2024, 1, 8, 12)));
        }
    }
}
