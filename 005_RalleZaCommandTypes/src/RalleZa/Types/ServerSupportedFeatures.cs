using System;
using System.Linq;
using System.Reflection;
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
        public bool ComputerConfigurations { get; set; }

        [DataMember]
        public bool IsAgentLegacyMode { get; set; }

        [DataMember]
        public bool IsDisabledWindowsUpdateSupported { get; set; }

        [DataMember]
        public bool Login { get; set; }

        [DataMember]
        public bool ObveniaEdrSupported { get; set; }

        [DataMember]
        public bool ObveniaEndpointBackupSupported { get; set; }

        [DataMember]
        public bool PolicyProfiles { get; set; }

        [DataMember]
        public bool SupportAdditionalAgentAddress { get; set; }

        [DataMember]
        public bool SupportLowStorageNotification { get; set; }

        [DataMember]
        public bool SupportsPatchHistoryDetails { get; set; }

        [DataMember]
        public bool TopologyTreeView { get; set; }

        [DataMember]
        public bool WebsocketsV1 { get; set; }

        /// <summary>
        /// The server sends its features as a comma-separated list of the names of the features it
        /// supports; a name this agent does not know is skipped.
        /// </summary>
        public static ServerSupportedFeatures Parse(string features)
        {
            ServerSupportedFeatures result = new ServerSupportedFeatures();
            if (string.IsNullOrWhiteSpace(features))
            {
                return result;
            }
            foreach (string name in features.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                PropertyInfo property = typeof(ServerSupportedFeatures).GetProperty(name.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.PropertyType == typeof(bool))
                {
                    property.SetValue(result, true);
                }
            }
            return result;
        }

        /// <summary>
        /// The names of the supported features, comma-separated, in the form Parse reads.
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", typeof(ServerSupportedFeatures).GetProperties()
                .Where(p => p.PropertyType == typeof(bool) && (bool)p.GetValue(this))
                .Select(p => p.Name));
        }
    }
}
