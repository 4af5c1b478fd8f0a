namespace RalleZa.Types.Reporting
{
    /// <summary>
    /// The agent's report modules: each one's id (the ModuleId of its ReportStatistic; the ids
    /// run 1 to 8 without gaps) and when it collects. Modules that sample over the period collect
    /// periodically; all of them refresh before a report is sent.
    /// </summary>
    public sealed class ReportStatisticsModuleType
    {
        public static readonly ReportStatisticsModuleType Core = new ReportStatisticsModuleType(1, true, true);
        public static readonly ReportStatisticsModuleType DriveUsage = new ReportStatisticsModuleType(2, false, true);
        public static readonly ReportStatisticsModuleType NetworkUsage = new ReportStatisticsModuleType(3, true, true);
        public static readonly ReportStatisticsModuleType NetworkIP = new ReportStatisticsModuleType(4, false, true);
        public static readonly ReportStatisticsModuleType Assets = new ReportStatisticsModuleType(5, false, true);
        public static readonly ReportStatisticsModuleType Applications = new ReportStatisticsModuleType(6, false, true);
        public static readonly ReportStatisticsModuleType Security = new ReportStatisticsModuleType(7, false, true);
        public static readonly ReportStatisticsModuleType UserAccounts = new ReportStatisticsModuleType(8, false, true);

        private ReportStatisticsModuleType(int id, bool collectPeriodically, bool collectBeforeSend)
        {
            Id = id;
            CollectPeriodically = collectPeriodically;
            CollectBeforeSend = collectBeforeSend;
        }

        public int Id { get; }

        public bool CollectPeriodically { get; }

        public bool CollectBeforeSend { get; }
    }
}
