using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD.Event.Data
{
    [Serializable]
    [DataContract]
    public class EndRecording : IReportEventData
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public bool AllUsers { get; set; }

        [DataMember]
        public string Hash { get; set; }

        [DataMember]
        public uint HashLength { get; set; }

        [DataMember]
        public uint HashOffset { get; set; }

        [DataMember]
        public TimeSpan RecordDuration { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime EndTime { get; set; }

        [DataMember]
        public int EndReason { get; set; }
    }
}
