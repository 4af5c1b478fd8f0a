using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SqlServerAgentJobInfo
    {
        [DataMember]
        public string JobId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Owner { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public bool IsRunning { get; set; }

        [DataMember]
        public DateTime? LastRunDate { get; set; }

        [DataMember]
        public SqlServerAgentJob.SQLJobRunStatus LastRunOutcome { get; set; }

        [DataMember]
        public List<SqlServerAgentJobStep> Steps { get; set; }
    }
}
