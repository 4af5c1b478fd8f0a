using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ReportStatistics
    {
        [DataMember]
        public List<ReportStatistic> Items { get; set; }

        [DataMember]
        public bool Retry { get; set; }

        [DataMember]
        public int RetryAfter { get; set; }
    }
}
