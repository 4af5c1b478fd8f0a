using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The users whose tray helper is registered with the agent, who can be chatted with.
    /// </summary>
    [DataContract]
    public class UserChats
    {
        [DataMember]
        public List<UserChat> Chats { get; set; }
    }
}
