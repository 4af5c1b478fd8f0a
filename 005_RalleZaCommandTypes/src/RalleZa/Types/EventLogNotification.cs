using System.Diagnostics;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class EventLogNotification : NotificationParameters
    {
        public EventLogNotification()
        {
        }

        public EventLogNotification(long eventId, string logName, string filterName, EventLogEntryType entryType, string message, string source)
        {
            EventId = eventId;
            LogName = logName;
            FilterName = filterName;
            EntryType = entryType;
            Message = message;
            Source = source;
        }

        [DataMember]
        public long EventId { get; set; }

        [DataMember]
        public string LogName { get; set; }

        [DataMember]
        public string FilterName { get; set; }

        [DataMember]
        public EventLogEntryType EntryType { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Source { get; set; }
    }
}
