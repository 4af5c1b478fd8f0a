using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAClient
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string VirusSignatureDb { get; set; }

        [DataMember]
        public int ThreatCount { get; set; }
    }
}
