using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ERAClientDetails
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public string ProductVersion { get; set; }

        [DataMember]
        public string VirusSignatureDb { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public DateTime? LastConnected { get; set; }
    }
}
