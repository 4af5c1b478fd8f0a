using System;

namespace RalleZa.CloudManagement.Amazon.Types
{
    /// <summary>An alarm with the metric it watches, its threshold and why it is in its state.</summary>
    public class AlarmDetails : Alarm
    {
        public string Description { get; internal set; }

        public string StateReason { get; internal set; }

        public DateTime? StateUpdated { get; internal set; }

        public string MetricName { get; internal set; }

        public string Namespace { get; internal set; }

        public double? Threshold { get; internal set; }

        public string ComparisonOperator { get; internal set; }
    }
}
