using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareTopology
    {
        [DataMember]
        public List<VMwareDatacenter> Datacenters { get; set; }
    }
}
