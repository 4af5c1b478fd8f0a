using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareVirtualMachineDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public VMwareVirtualMachineState State { get; set; }

        [DataMember]
        public string HostIdentifier { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
