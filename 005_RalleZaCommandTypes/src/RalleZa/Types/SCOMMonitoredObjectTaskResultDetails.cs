using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMMonitoredObjectTaskResultDetails
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string TaskId { get; set; }

        [DataMember]
        public string TaskName { get; set; }

        [DataMember]
        public string MonitoredObjectId { get; set; }

        [DataMember]
        public SCOMMonitoredObjectTaskStatus Status { get; set; }

        [DataMember]
        public string Output { get; set; }

        [DataMember]
        public DateTime TimeStarted { get; set; }

        [DataMember]
        public DateTime? TimeFinished { get; set; }
    }
}
