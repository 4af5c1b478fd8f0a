using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSComputerDetails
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
        public DateTime? LastSyncTime { get; set; }

        [DataMember]
        public DateTime? LastReportedStatusTime { get; set; }

        [DataMember]
        public WSUSComputerStatus Status { get; set; }

        [DataMember]
        public List<WSUSComputerGroup> Groups { get; set; }

        [DataMember]
        public List<WSUSUpdate> Updates { get; set; }
    }
}
