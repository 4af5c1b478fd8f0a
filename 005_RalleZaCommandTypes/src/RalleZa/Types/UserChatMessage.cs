using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// One chat message: who wrote it, the text and when (UTC).
    /// </summary>
    [DataContract]
    public class UserChatMessage
    {
        [DataMember]
        public string From { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }
    }
}
