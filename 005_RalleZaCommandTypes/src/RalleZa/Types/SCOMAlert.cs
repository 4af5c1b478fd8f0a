using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMAlert
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public SCOMAlertSeverity Severity { get; set; }

        [DataMember]
        public DateTime TimeRaised { get; set; }

        [DataMember]
        public string MonitoringObjectId { get; set; }

        [DataMember]
        public string MonitoringObjectName { get; set; }
    }
}
