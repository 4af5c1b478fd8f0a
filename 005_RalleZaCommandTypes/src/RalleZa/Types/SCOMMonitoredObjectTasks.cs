using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMMonitoredObjectTasks
    {
        [DataMember]
        public string MonitoredObjectId { get; set; }

        [DataMember]
        public List<SCOMMonitoredObjectTask> Tasks { get; set; }
    }
}
