using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareVirtualMachine
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
