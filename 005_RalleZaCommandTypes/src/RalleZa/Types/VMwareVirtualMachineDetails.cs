using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareVirtualMachineDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public VMwareVirtualMachineState State { get; set; }
    }
}
