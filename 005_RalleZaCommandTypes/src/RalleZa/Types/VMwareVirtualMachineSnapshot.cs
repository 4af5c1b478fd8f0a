using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareVirtualMachineSnapshot
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string VirtualMachineIdentifier { get; set; }
    }
}
