using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SCOMFavorites
    {
        [DataMember]
        public List<SCOMMonitoredObject> MonitoredObjects { get; set; }
    }
}
