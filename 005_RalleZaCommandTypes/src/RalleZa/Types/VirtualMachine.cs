using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VirtualMachine
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public VirtualMachineHealthState HealthState { get; set; }

        [DataMember]
        public VirtualMachineState State { get; set; }
    }
}
