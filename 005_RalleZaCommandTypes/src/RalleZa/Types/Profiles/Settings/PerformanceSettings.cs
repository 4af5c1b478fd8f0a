using System.Runtime.Serialization;

namespace RalleZa.Types.Profiles.Settings
{
    [DataContract]
    public class PerformanceSettings
    {
        [DataMember]
        public bool? SendNotificationOnLowMemory { get; set; }

        [DataMember]
        public int? LowMemoryPercentage { get; set; }

        [DataMember]
        public int? LowMemoryTimeInterval { get; set; }

        [DataMember]
        public NotificationPriority? PrioritySendNotificationOnLowMemory { get; set; }

        [DataMember]
        public bool? SendNotificationOnCPUUsage { get; set; }

        [DataMember]
        public int? CPUUsagePercentage { get; set; }

        [DataMember]
        public int? CPUUsageTimeInterval { get; set; }

        [DataMember]
        public NotificationPriority? PrioritySendNotificationOnCPUUsage { get; set; }

        [DataMember]
        public bool? SendNotificationOnBelowCPUUsage { get; set; }

        [DataMember]
        public int? BelowCPUUsagePercentage { get; set; }

        [DataMember]
        public int? BelowCPUUsageTimeInterval { get; set; }

        [DataMember]
        public NotificationPriority? PrioritySendNotificationOnBelowCPUUsage { get; set; }

        [DataMember]
        public bool? SendNotificationOnPortNotAccessible { get; set; }

        [DataMember]
        public int? PortInterval { get; set; }

        [DataMember]
        public NotificationPriority? PrioritySendNotificationOnPortNotAccessible { get; set; }
    }
}
