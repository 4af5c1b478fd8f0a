using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class InstalledApplication
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Publisher { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
