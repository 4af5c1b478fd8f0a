using System;
using System.Collections.Generic;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    public static partial class RuntimeSettings
    {
        /// <summary>The counter conditions that raise a notification while they hold, and whether they do.</summary>
        public static List<CounterCondition> PerformanceCounterConditions { get => GetList<CounterCondition>(nameof(PerformanceCounterConditions)); set => SetObject(nameof(PerformanceCounterConditions), value); }

        public static bool SendNotificationOnPerformanceCounterConditions { get => GetBool(nameof(SendNotificationOnPerformanceCounterConditions)); set => Set(nameof(SendNotificationOnPerformanceCounterConditions), value); }

        /// <summary>The start of the next maintenance window the manager set; null for none.</summary>
        public static DateTime? MaintenanceSchedule { get => GetNullableDateTime(nameof(MaintenanceSchedule)); set => Set(nameof(MaintenanceSchedule), value); }
    }
}
