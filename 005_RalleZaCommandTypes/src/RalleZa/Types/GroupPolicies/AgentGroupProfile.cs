using System.Collections.Generic;
using System.Runtime.Serialization;
using RalleZa.Types.Profiles;

namespace RalleZa.Types.GroupPolicies
{
    /// <summary>
    /// One monitoring profile: its id and name, and its settings by the names and in the text
    /// forms of the agent's own settings (e.g. "SendNotificationOnLowMemory" = "true",
    /// "LowMemoryPercentage" = "10", lists one entry a line, objects as data contract XML).
    /// </summary>
    [DataContract]
    public class AgentGroupProfile : ProfileMetadata
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Dictionary<string, string> Settings { get; set; }
    }
}
