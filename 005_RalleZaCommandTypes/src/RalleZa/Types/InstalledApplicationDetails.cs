using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>What the computer's uninstall entries tell about one installed application.</summary>
    [DataContract]
    public class InstalledApplicationDetails
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Publisher { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string InstallDate { get; set; }

        [DataMember]
        public string InstallLocation { get; set; }

        [DataMember]
        public string UninstallString { get; set; }

        [DataMember]
        public long EstimatedSizeKB { get; set; }
    }
}
