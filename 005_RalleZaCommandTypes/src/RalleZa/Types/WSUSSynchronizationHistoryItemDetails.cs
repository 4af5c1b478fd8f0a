using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSSynchronizationHistoryItemDetails
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public DateTime? EndTime { get; set; }

        [DataMember]
        public WSUSSynchronizationResult Result { get; set; }

        [DataMember]
        public int NewUpdates { get; set; }

        [DataMember]
        public int RevisedUpdates { get; set; }

        [DataMember]
        public int ExpiredUpdates { get; set; }

        [DataMember]
        public string ErrorText { get; set; }
    }
}
