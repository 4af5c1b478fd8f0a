using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class WSUSOverview
    {
        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public int ComputerCount { get; set; }

        [DataMember]
        public int ComputersNeedingUpdates { get; set; }

        [DataMember]
        public int ComputersWithErrors { get; set; }

        [DataMember]
        public int UpdateCount { get; set; }

        [DataMember]
        public int UnapprovedUpdates { get; set; }

        [DataMember]
        public DateTime? LastSynchronizationTime { get; set; }
    }
}
