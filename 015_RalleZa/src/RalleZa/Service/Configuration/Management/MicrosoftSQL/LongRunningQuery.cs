using System;

namespace RalleZa.Service.Configuration.Management.MicrosoftSQL
{
    /// <summary>A query that has run on the SQL Server longer than the monitoring allows.</summary>
    public class LongRunningQuery
    {
        public int SessionId { get; set; }

        public int UserId { get; set; }

        public string Status { get; set; }

        public DateTime StartTime { get; set; }

        public string Query { get; set; }
    }
}
