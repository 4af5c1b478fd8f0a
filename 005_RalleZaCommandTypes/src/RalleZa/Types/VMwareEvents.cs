using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareEvents
    {
        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public List<VMwareEvent> Events { get; set; }
    }
}
