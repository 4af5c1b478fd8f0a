using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD
{
    /// <summary>
    /// The remote-control (version 2) part of a session request: which agent and session it is for,
    /// who asked for it, how the viewer signed in and with which account the session starts.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RCStartArguments
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string AgentId { get; set; }

        [DataMember]
        public string ClientInformation { get; set; }

        [DataMember]
        public AuthenticationInfo AuthInfo { get; set; }

        [DataMember]
        public SystemCredentials Credentials { get; set; }

        [DataMember]
        public bool EnforceRecording { get; set; }
    }
}
