using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PortStatuses
    {
        [DataMember]
        public List<PortStatus> Ports { get; set; }
    }
}
