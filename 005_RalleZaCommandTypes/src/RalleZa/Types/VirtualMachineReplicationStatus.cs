using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VirtualMachineReplicationStatus
    {
        [DataMember]
        public VirtualMachineReplicationHealth Health { get; set; }

        [DataMember]
        public VirtualMachineReplicationState State { get; set; }
    }
}
