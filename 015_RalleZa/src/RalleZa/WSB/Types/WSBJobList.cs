using System.Collections.Generic;

namespace RalleZa.WSB.Types
{
    public class WSBJobList
    {
        /// <summary>The newest first.</summary>
        public List<WSBJob> BackupJobs { get; set; } = new List<WSBJob>();

        public bool IsError { get; set; }

        public string ErrorMessage { get; set; }
    }
}
