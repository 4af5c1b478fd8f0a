using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareCluster
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ParentIdentifier { get; set; }
    }
}
