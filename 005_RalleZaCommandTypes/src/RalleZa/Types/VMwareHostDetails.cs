using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareHostDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public VMwareHostState State { get; set; }

        [DataMember]
        public List<VMwareVirtualMachine> VirtualMachines { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
