using System;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AmazonAlarmDetails
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public AmazonAlarmStatus Status { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string StateReason { get; set; }

        [DataMember]
        public DateTime? StateUpdated { get; set; }

        [DataMember]
        public string MetricName { get; set; }

        [DataMember]
        public string Namespace { get; set; }

        [DataMember]
        public double? Threshold { get; set; }

        [DataMember]
        public string ComparisonOperator { get; set; }
    }
}
