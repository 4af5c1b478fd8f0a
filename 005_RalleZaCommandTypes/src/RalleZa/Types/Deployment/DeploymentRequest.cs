using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RalleZa.Types.Deployment
{
    /// <summary>
    /// A request to install the agent on discovered systems, sent by the server as JSON.
    /// </summary>
    [DataContract]
    public class DeploymentRequest
    {
        [DataMember]
        public List<string> IPAddresses { get; set; }

        [DataMember]
        public bool UseConfigurationFromTheProbe { get; set; }

        [DataMember]
        public bool IncludeAgentProxySettings { get; set; }

        [DataMember]
        public bool IncludeAgentSettingsProtectionPassword { get; set; }

        [DataMember]
        public byte[] ConfigurationFile { get; set; }

        /// <summary>Reads a request from its JSON text; blank text gives null.</summary>
        public static DeploymentRequest Deserialize(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<DeploymentRequest>(json);
        }
    }
}
