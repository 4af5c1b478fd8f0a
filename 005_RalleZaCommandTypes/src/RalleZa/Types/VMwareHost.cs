using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareHost
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ParentIdentifier { get; set; }

        [DataMember]
        public VMwareHostState State { get; set; }
    }
}
