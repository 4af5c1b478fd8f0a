using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AzureVirtualMachineInstance
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public AzureVirtualMachineInstanceStatus Status { get; set; }
    }
}
