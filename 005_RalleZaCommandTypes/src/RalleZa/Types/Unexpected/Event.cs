using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.Unexpected
{
    /// <summary>
    /// An unexpected-event report: the collected entries as deflated JSON in Data, or an error
    /// text in Header when they could not be packed.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Event
    {
        [DataMember]
        public string Identifier { get; set; }

        /// <summary>
        /// The computer the entries come from.
        /// </summary>
        [DataMember]
        public string SystemIdentifier { get; set; }

        [DataMember]
        public string Header { get; set; }

        [DataMember]
        public byte[] Data { get; set; }
    }
}
