using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class EventLogSources
    {
        [DataMember]
        public List<EventLogSource> Sources { get; set; }
    }
}
