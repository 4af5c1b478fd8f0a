using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// The last round trip time, in milliseconds, of one pinged address.
    /// </summary>
    [DataContract]
    public class PingLastRoundTripTimeResult
    {
        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public long LastRoundTripTime { get; set; }
    }
}
