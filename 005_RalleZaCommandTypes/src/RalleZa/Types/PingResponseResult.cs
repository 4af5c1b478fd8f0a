using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A device's last ping: its round trip in milliseconds (-1 without a reply), the reply's status or the
    /// round trip as text, when the last result came and when the device last replied.
    /// </summary>
    [DataContract]
    public class PingResponseResult
    {
        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public PingResponseResultType Type { get; set; }

        [DataMember]
        public long RoundtripTime { get; set; }

        [DataMember]
        public string LastResultText { get; set; }

        [DataMember]
        public DateTime? LastReply { get; set; }

        [DataMember]
        public DateTime? LastSeen { get; set; }
    }
}
