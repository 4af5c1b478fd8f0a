using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>One entry of an event log, as the list of a log shows it.</summary>
    [DataContract]
    public class EventLogItem
    {
        /// <summary>The entry's index in its log; EventLogItemDetails asks for an entry by it.</summary>
        [DataMember]
        public int Index { get; set; }

        [DataMember]
        public long EventId { get; set; }

        /// <summary>Error, Warning, Information, SuccessAudit or FailureAudit.</summary>
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public DateTime Time { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
