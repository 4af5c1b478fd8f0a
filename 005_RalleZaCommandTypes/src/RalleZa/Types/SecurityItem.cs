using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class SecurityItem
    {
        [DataMember]
        public bool CanEditFirewall { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public bool IsFirewallEnabled { get; set; }

        [DataMember]
        public bool IsWarning { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string Type { get; set; }
    }
}
