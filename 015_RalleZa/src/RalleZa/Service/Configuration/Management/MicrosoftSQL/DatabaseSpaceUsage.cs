namespace RalleZa.Service.Configuration.Management.MicrosoftSQL
{
    /// <summary>How much of a database's space is used; sizes in megabytes.</summary>
    public class DatabaseSpaceUsage
    {
        public string DatabaseName { get; set; }

        public double TotalSize { get; set; }

        public double PercentageUsed { get; set; }
    }
}
