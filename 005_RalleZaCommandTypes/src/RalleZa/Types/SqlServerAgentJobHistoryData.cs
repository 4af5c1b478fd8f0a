using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentJobHistoryData
    {
        [DataMember]
        public DateTime RunDate { get; set; }

        [DataMember]
        public int StepId { get; set; }

        [DataMember]
        public string StepName { get; set; }

        [DataMember]
        public SqlServerAgentJob.SQLJobRunStatus Status { get; set; }

        [DataMember]
        public TimeSpan Duration { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
