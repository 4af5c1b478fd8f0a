using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A remote-control session the server asks the agent to start, in its version 2 wrapping:
    /// _s holds the version 1 settings, whose _s holds the session itself.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RDAgentSessionSettingsV2
    {
        [DataMember]
        public RDAgentSessionSettings _s;
    }

    [Serializable]
    [DataContract]
    public class RDAgentSessionSettings
    {
        [DataMember]
        public RDAgentSession _s;
    }

    /// <summary>
    /// The session: its id, the agent (the user agent that shows it) and the viewer, and the
    /// host it runs on.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RDAgentSession
    {
        [DataMember]
        public string Identifier;

        [DataMember]
        public string AgentId;

        [DataMember]
        public string ClientId;

        [DataMember]
        public string Hostname;
    }
}
