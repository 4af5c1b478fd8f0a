using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A user one can chat with: the tray helper's identifier, the user's name and the session's state.
    /// </summary>
    [DataContract]
    public class UserChat
    {
        [DataMember]
        public string UserAgentIdentifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public UserAgentStatus Status { get; set; }
    }
}
