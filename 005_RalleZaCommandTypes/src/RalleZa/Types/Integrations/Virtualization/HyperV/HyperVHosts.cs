using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types.Integrations.Virtualization.HyperV
{
    [DataContract]
    public class HyperVHosts
    {
        [DataMember]
        public List<VirtualMachine> Hosts { get; set; }
    }
}
