using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ImportSettings
    {
        [DataMember]
        public string AccountPassword { get; set; }

        [DataMember]
        public string AuthenticationToken { get; set; }

        [DataMember]
        public bool IncludeAccountDetails { get; set; }

        [DataMember]
        public bool IncludeAgentSettingsProtectionPassword { get; set; }

        [DataMember]
        public bool IncludeComputerName { get; set; }

        [DataMember]
        public bool IncludeMobileDevices { get; set; }

        [DataMember]
        public bool IncludeProxySettings { get; set; }

        [DataMember]
        public bool IncludeSNMPAgents { get; set; }
    }
}
