using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentJob
    {
        /// <summary>How a job's run or step ended, numbered as the agent's job history numbers it.</summary>
        public enum SQLJobRunStatus
        {
            Failed,
            Succeeded,
            Retry,
            Canceled,
            InProgress,
            Unknown
        }

        [DataMember]
        public string JobId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public bool IsRunning { get; set; }

        [DataMember]
        public DateTime? LastRunDate { get; set; }

        [DataMember]
        public SQLJobRunStatus LastRunOutcome { get; set; }

        [DataMember]
        public DateTime? NextRunDate { get; set; }
    }
}
