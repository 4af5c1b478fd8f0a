using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>One entry of an event log with its whole message and where it came from.</summary>
    [DataContract]
    public class EventLogItemDetails : EventLogItem
    {
        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string MachineName { get; set; }
    }
}
