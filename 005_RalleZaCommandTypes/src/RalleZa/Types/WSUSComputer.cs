using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSComputer
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string OSDescription { get; set; }

        [DataMember]
        public DateTime? LastReportedStatusTime { get; set; }

        [DataMember]
        public int NeededCount { get; set; }

        [DataMember]
        public int FailedCount { get; set; }

        [DataMember]
        public WSUSComputerStatus Status { get; set; }
    }
}
