using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerHostDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
