namespace RalleZa.Types
{
    /// <summary>
    /// How often a schedule repeats. A schedule stores the interval as its number (Id); Parse gives
    /// the fixed instance for a number, or null for a number that names no interval.
    /// </summary>
    public sealed class ScheduleFrequencyIntervalType
    {
        public static readonly ScheduleFrequencyIntervalType DAILY = new ScheduleFrequencyIntervalType(0, "Daily");
        public static readonly ScheduleFrequencyIntervalType WEEKLY = new ScheduleFrequencyIntervalType(1, "Weekly");
        public static readonly ScheduleFrequencyIntervalType MONTHLY = new ScheduleFrequencyIntervalType(2, "Monthly");
        public static readonly ScheduleFrequencyIntervalType MONTHLY_DAY_OF_WEEK = new ScheduleFrequencyIntervalType(3, "Monthly on a day of the week");

        private ScheduleFrequencyIntervalType(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public static ScheduleFrequencyIntervalType Parse(int id)
        {
            foreach (ScheduleFrequencyIntervalType type in new[] { DAILY, WEEKLY, MONTHLY, MONTHLY_DAY_OF_WEEK })
            {
                if (type.Id == id)
                {
                    return type;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
