using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Requests
    {
        [DataMember]
        public string AgentRequestIdentifier { get; set; }

        [DataMember]
        public Request[] Commands { get; set; }

        /// <summary>
        /// A reply belongs to the registration that asked for it when the server echoes the agent's
        /// request identifier and carries a command list. The second argument names the caller's
        /// message for its own log; the reply holds no copy of it.
        /// </summary>
        public bool Validate(string agentRequestIdentifier, string messageIdentifier)
        {
            return Commands != null
                && string.Equals(AgentRequestIdentifier, agentRequestIdentifier, StringComparison.Ordinal);
        }
    }
}
