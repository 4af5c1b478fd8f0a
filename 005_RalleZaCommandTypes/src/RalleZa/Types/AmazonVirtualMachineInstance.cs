using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// An EC2 instance: its id, its Name tag and its state.
    /// </summary>
    [DataContract]
    public class AmazonVirtualMachineInstance
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public AmazonVirtualMachineInstanceStatus Status { get; set; }
    }
}
