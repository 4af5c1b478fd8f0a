using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ServerSupportedFeatures
    {
        [DataMember]
        public bool BatchAddonStatus { get; set; }

        [DataMember]
        public bool BitdefenderNewIntegrationSupported { get; set; }

        [DataMember]
        public string ComputerConfigurations { get; set; }

        [DataMember]
        public bool IsAgentLegacyMode { get; set; }

        [DataMember]
        public bool IsDisabledWindowsUpdateSupported { get; set; }

        [DataMember]
        public string Login { get; set; }

        [DataMember]
        public bool ObveniaEdrSupported { get; set; }

        [DataMember]
        public bool ObveniaEndpointBackupSupported { get; set; }

        [DataMember]
        public string PolicyProfiles { get; set; }

        [DataMember]
        public bool SupportAdditionalAgentAddress { get; set; }

        [DataMember]
        public bool SupportLowStorageNotification { get; set; }

        [DataMember]
        public string TopologyTreeView { get; set; }

        [DataMember]
        public string WebsocketsV1 { get; set; }
    }
}
