using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSComputerGroups
    {
        [DataMember]
        public List<WSUSComputerGroup> Groups { get; set; }
    }
}
