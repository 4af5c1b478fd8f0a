using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD
{
    /// <summary>
    /// How well a relay serves remote-control traffic, as the relay reports it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class RDScore
    {
        [DataMember]
        public string Uri { get; set; }

        [DataMember]
        public long Score { get; set; }

        [DataMember]
        public int ActiveSessionCount { get; set; }
    }
}
