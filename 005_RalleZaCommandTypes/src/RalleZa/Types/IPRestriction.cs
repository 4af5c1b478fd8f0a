using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class IPRestriction
    {
        [DataMember]
        public bool AppliesToDashboard { get; set; }

        [DataMember]
        public bool AppliesToWebApp { get; set; }

        [DataMember]
        public string EndIP { get; set; }

        [DataMember]
        public bool IsIPv6 { get; set; }

        [DataMember]
        public string StartIP { get; set; }
    }
}
