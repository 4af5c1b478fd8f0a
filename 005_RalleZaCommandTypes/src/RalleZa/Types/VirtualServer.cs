using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VirtualServer
    {
        [DataMember]
        public List<VirtualMachine> VirtualMachines { get; set; }
    }
}
