using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ComputerAccessPolicy
    {
        [DataMember]
        public AccessType AccessType { get; set; }

        [DataMember]
        public string ComputerIdentifier { get; set; }
    }
}
