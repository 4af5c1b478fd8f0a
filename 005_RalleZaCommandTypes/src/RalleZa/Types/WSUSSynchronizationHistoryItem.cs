using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSynchronizationHistoryItem
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime? EndTime { get; set; }

        [DataMember]
        public WSUSSynchronizationResult Result { get; set; }
    }
}
