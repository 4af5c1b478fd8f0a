using System;
using System.Collections.Generic;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    public static partial class RuntimeSettings
    {
        /// <summary>The counter conditions that raise a notification while they hold, and whether they do.</summary>
        public static List<CounterCondition> PerformanceCountersConditions { get => GetList<CounterCondition>(nameof(PerformanceCountersConditions)); set => SetObject(nameof(PerformanceCountersConditions), value); }

        public static bool SendNotificationOnPerformanceCountersConditions { get => GetBool(nameof(SendNotificationOnPerformanceCountersConditions)); set => Set(nameof(SendNotificationOnPerformanceCountersConditions), value); }

        /// <summary>The start of the next maintenance window the manager set; null for none.</summary>
        public static DateTime? MaintenanceSchedule { get => GetNullableDateTime(nameof(MaintenanceSchedule)); set => Set(nameof(MaintenanceSchedule), value); }
    }
}
