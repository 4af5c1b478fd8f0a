using System;

namespace RalleZa.Service.Configuration
{
    public static partial class RuntimeSettings
    {
        /// <summary>The start of the next maintenance window the manager set; null for none.</summary>
        public static DateTime? MaintenanceSchedule { get => GetNullableDateTime(nameof(MaintenanceSchedule)); set => Set(nameof(MaintenanceSchedule), value); }
    }
}
