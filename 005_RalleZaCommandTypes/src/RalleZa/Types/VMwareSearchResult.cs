using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareSearchResult
    {
        [DataMember]
        public List<VMwareDatacenter> Datacenters { get; set; }

        [DataMember]
        public List<VMwareCluster> Clusters { get; set; }

        [DataMember]
        public List<VMwareHost> Hosts { get; set; }

        [DataMember]
        public List<VMwareVirtualMachine> VirtualMachines { get; set; }
    }
}
