using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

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
        public List<ADDomain> AvailableADDomains { get; set; }

        [DataMember]
        public List<EventLogSource> AvailableEventLogSources { get; set; }

        [DataMember]
        public List<HardDrive> AvailableHardDrives { get; set; }

        [DataMember]
        public List<HardwareDevice> AvailableHardwareDevices { get; set; }

        [DataMember]
        public List<IISApplicationPool> AvailableIISApplicationPools { get; set; } = new List<IISApplicationPool>();

        [DataMember]
        public List<IISWebSite> AvailableIISWebSites { get; set; } = new List<IISWebSite>();

        [DataMember]
        public List<PCConfigurationNetworkInterface> AvailableNetworkInterfaces { get; set; }

        [DataMember]
        public List<Task> AvailableScheduledTasks { get; set; }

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

        /// <summary>
        /// The settings of the configuration, by name, each as the settings store keeps it.
        /// </summary>
        [DataMember]
        public Dictionary<string, string> Settings { get; set; }

        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// The configuration as an XML document, the form the manager exports and the server keeps.
        /// </summary>
        public static string ConfigurationToXml(PCConfiguration configuration) => DataContractXml<PCConfiguration>.Write(configuration);

        /// <summary>
        /// Reads a configuration that ConfigurationToXml wrote; malformed XML throws.
        /// </summary>
        public static PCConfiguration ConfigurationFromXml(string xml) => DataContractXml<PCConfiguration>.Read(xml);

        /// <summary>
        /// True when the export carried any of the optional parts (account, proxy, mobile devices,
        /// settings password), so the importer chooses which of them to take.
        /// </summary>
        public bool HasExtraOptionsExported()
        {
            return IncludeAccountDetails || IncludeProxySettings || IncludeMobileDevices || IncludeAgentSettingsProtectionPassword;
        }
    }
}
