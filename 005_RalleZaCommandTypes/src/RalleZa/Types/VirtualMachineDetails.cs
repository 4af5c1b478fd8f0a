using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VirtualMachineDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public VirtualMachineReplicationHealth ReplicationHealth { get; set; }

        [DataMember]
        public VirtualMachineState State { get; set; }
    }
}
