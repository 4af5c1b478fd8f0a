using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class RDAgent
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string ID { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public bool IsConsoleSession { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
