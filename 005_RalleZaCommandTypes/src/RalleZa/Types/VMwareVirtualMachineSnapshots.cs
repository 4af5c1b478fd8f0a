using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareVirtualMachineSnapshots
    {
        [DataMember]
        public string VirtualMachineIdentifier { get; set; }

        [DataMember]
        public List<VMwareVirtualMachineSnapshot> Snapshots { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
