using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD.Event.Data
{
    [Serializable]
    [DataContract]
    public class EndSession : IReportEventData
    {
        [DataMember]
        public TimeSpan Duration { get; set; }

        [DataMember]
        public bool TerminatedByDisconnectClick { get; set; }

        [DataMember]
        public bool NoActiveRcConnections { get; set; }
    }
}
