using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// How a trackable command ended: its tracking id, whether it succeeded, and the message it
    /// ended with, if any.
    /// </summary>
    [DataContract]
    public class TrackableCommandOutcome
    {
        [DataMember]
        public Guid CommandId { get; set; }

        [DataMember]
        public bool Succeeded { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
