using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The messages of one user's chat, oldest first.
    /// </summary>
    [DataContract]
    public class UserChatDetails
    {
        [DataMember]
        public string UserAgentIdentifier { get; set; }

        [DataMember]
        public List<UserChatMessage> Messages { get; set; }
    }
}
