using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareVirtualMachineSnapshot
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
