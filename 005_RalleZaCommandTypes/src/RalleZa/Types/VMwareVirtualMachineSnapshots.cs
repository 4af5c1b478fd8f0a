using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareVirtualMachineSnapshots
    {
        [DataMember]
        public string VirtualMachineIdentifier { get; set; }
    }
}
