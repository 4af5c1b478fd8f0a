using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMSearchResult
    {
        [DataMember]
        public List<SCOMMonitoredObject> MonitoredObjects { get; set; }

        [DataMember]
        public List<SCOMAlert> Alerts { get; set; }

        [DataMember]
        public List<SCOMMonitoredObjectTask> Tasks { get; set; }
    }
}
