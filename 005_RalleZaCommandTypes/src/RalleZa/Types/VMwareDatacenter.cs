using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareDatacenter
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
