using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RemoteControl
{
    [DataContract]
    public class RemoteControlSessionData
    {
        [DataMember]
        public long? UserId { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public DateTime SessionStart { get; set; }
    }
}
