using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.RD.Event.Data
{
    [Serializable]
    [DataContract]
    public class StartRecording : IReportEventData
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public bool AllUsers { get; set; }

        [DataMember]
        public bool RecordStartedByUser { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }
    }
}
