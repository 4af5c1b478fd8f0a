using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PCConfigurationXmlParameters
    {
        [DataMember]
        public bool ActiveConfigurationOnly { get; set; }

        [DataMember]
        public bool IncludeAgentProxySettings { get; set; }

        [DataMember]
        public bool IncludeAgentSettingsProtectionPassword { get; set; }
    }
}
