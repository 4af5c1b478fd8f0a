using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class PCConfiguration
    {
        [DataMember]
        public string ADModuleInfo { get; set; }

        [DataMember]
        public string AuthenticationToken { get; set; }

        [DataMember]
        public List<string> AvailableADDomains { get; set; }

        [DataMember]
        public List<EventLogSource> AvailableEventLogSources { get; set; }

        [DataMember]
        public List<HardDrive> AvailableHardDrives { get; set; }

        [DataMember]
        public List<HardwareDevice> AvailableHardwareDevices { get; set; }

        [DataMember]
        public List<IISApplicationPool> AvailableIISApplicationPools { get; set; }

        [DataMember]
        public List<IISWebSite> AvailableIISWebSites { get; set; }

        [DataMember]
        public List<PCConfigurationNetworkInterface> AvailableNetworkInterfaces { get; set; }

        [DataMember]
        public List<PCConfigurationService> AvailableServices { get; set; }

        [DataMember]
        public string IISModuleInfo { get; set; }

        [DataMember]
        public bool IncludeAccountDetails { get; set; }

        [DataMember]
        public bool IncludeAgentSettingsProtectionPassword { get; set; }

        [DataMember]
        public bool IncludeMobileDevices { get; set; }

        [DataMember]
        public bool IncludeProxySettings { get; set; }

        [DataMember]
        public bool IncludeSNMPAgents { get; set; }

        [DataMember]
        public bool IsADModuleAvailable { get; set; }

        [DataMember]
        public bool IsIISModuleAvailable { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
