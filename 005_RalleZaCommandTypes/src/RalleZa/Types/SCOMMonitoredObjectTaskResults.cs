using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMMonitoredObjectTaskResults
    {
        [DataMember]
        public string MonitoredObjectId { get; set; }

        [DataMember]
        public List<SCOMMonitoredObjectTaskResult> Results { get; set; }
    }
}
