using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using RalleZa.Types.Integrations.BCDR;

namespace RalleZa.Types
{
    [DataContract]
    public class AgentInstallTaskArguments
    {
        [DataMember]
        public string AgentDownloadUrl { get; set; }

        [DataMember]
        public List<BCDRDeviceInfo> PotentialBCDRDevices { get; set; }

        /// <summary>
        /// Reads the request's arguments, which the server sends as JSON; blank text gives null.
        /// </summary>
        public static AgentInstallTaskArguments Deserialize(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? null : JsonConvert.DeserializeObject<AgentInstallTaskArguments>(json);
        }
    }
}
