using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// How the server wants this agent to talk to it: FIPS-only cryptography, the relay for web
    /// socket traffic, and whether the REST channel is on.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AgentCommunicationData
    {
        [DataMember]
        public bool IsFipsCompliantEnabled { get; set; }

        /// <summary>
        /// Null when no relay is used.
        /// </summary>
        [DataMember]
        public string RelayUrl { get; set; }

        [DataMember]
        public bool AgentRestEnabled { get; set; }
    }
}
