using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Unexpected.Collect
{
    /// <summary>
    /// One trace line collected for an unexpected-event report.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EventEntry
    {
        public EventEntry()
        {
        }

        public EventEntry(string source, string message)
        {
            Source = source;
            Message = message;
        }

        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
