using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalleZa.Service.Configuration.Integration.PagerDuty;
using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;
using RalleZa.Types.Profiles;
using RalleZa.Types.Profiles.Settings;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The monitoring and notification settings, profile by profile. The computer's own settings
    /// are profile 0; each monitoring profile that the server assigned through the group policy
    /// (AgentGroupProfiles) holds settings of the same names and forms and counts as a profile of
    /// its own, so one alert can go out once for each profile that asks for it.
    /// </summary>
    public static partial class RuntimeSettings
    {
        /// <summary>The monitoring profiles the server assigned; none before the first policy.</summary>
        public static List<AgentGroupProfile> AgentGroupProfiles => GetList<AgentGroupProfile>(nameof(AgentGroupProfiles));

        /// <summary>Takes the server's profiles in place of the ones held, at the policy's serial number.</summary>
        public static void SetAgentGroupProfiles(GroupPolicyProfilesValue value)
        {
            SetObject(nameof(AgentGroupProfiles), value.Profiles ?? new List<AgentGroupProfile>());
            GroupPolicySerialNumber = value.SerialNumber;
        }

        /// <summary>Drops the group policy's profiles; the next policy request asks from serial number 0.</summary>
        public static void CleanGroupPolicy()
        {
            Set(nameof(AgentGroupProfiles), null);
            GroupPolicySerialNumber = 0;
        }

        public static List<NotificationConfiguration> GetPrioritySendNotificationOnAntivirusDisabled() => GetNotificationConfigurations("OnAntivirusDisabled").ToList();
        public static List<NotificationConfiguration> GetPrioritySendNotificationOnAntivirusOutOfDate() => GetNotificationConfigurations("OnAntivirusOutOfDate").ToList();
        public static NotificationConfiguration[] GetPrioritySendNotificationOnApplicationInstall() => GetNotificationConfigurations("OnApplicationInstall");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnApplicationUninstall() => GetNotificationConfigurations("OnApplicationUninstall");
        public static List<NotificationConfiguration> GetPrioritySendNotificationOnFirewallDisabled() => GetNotificationConfigurations("OnFirewallDisabled").ToList();
        public static NotificationConfiguration[] GetPrioritySendNotificationOnLowBattery() => GetNotificationConfigurations("OnLowBattery");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnRebootRequired() => GetNotificationConfigurations("OnRebootRequired");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnSMARTWarning() => GetNotificationConfigurations("OnSMARTWarning");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnShutDown() => GetNotificationConfigurations("OnShutDown");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnStartUp() => GetNotificationConfigurations("OnStartUp");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnSuspend() => GetNotificationConfigurations("OnSuspend");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnUSBDeviceInsert() => GetNotificationConfigurations("OnUSBDeviceInsert");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnUSBDeviceRemove() => GetNotificationConfigurations("OnUSBDeviceRemove");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnUserLogin() => GetNotificationConfigurations("OnUserLogin");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnUserLogout() => GetNotificationConfigurations("OnUserLogout");
        public static NotificationConfiguration[] GetPrioritySendNotificationOnWakeUp() => GetNotificationConfigurations("OnWakeUp");
        public static NotificationConfiguration[] GetPrioritySendNotificationWhenUserDisablesRC() => GetNotificationConfigurations("WhenUserDisablesRC");

        /// <summary>
        /// The profiles that want the event, by the settings SendNotification&lt;event&gt; and
        /// PrioritySendNotification&lt;event&gt;.
        /// </summary>
        private static NotificationConfiguration[] GetNotificationConfigurations(string notificationEvent)
        {
            return GetProfileSources(true)
                .Where(source => source.GetBool("SendNotification" + notificationEvent))
                .Select(source => new NotificationConfiguration { NotificationPriority = source.GetPriority("PrioritySendNotification" + notificationEvent), Metadata = source.Metadata })
                .ToArray();
        }

        /// <summary>Every profile's memory, processor and port limits; unset values stay null.</summary>
        public static ProfileSettingsWithMetadata<PerformanceSettings>[] PerformanceSettings => GetProfileSources(true)
            .Select(source => WithMetadata(source, new PerformanceSettings
            {
                SendNotificationOnLowMemory = source.GetNullableBool(nameof(SendNotificationOnLowMemory)),
                LowMemoryPercentage = source.GetNullableInt(nameof(LowMemoryPercentage)),
                LowMemoryTimeInterval = source.GetNullableInt(nameof(LowMemoryTimeInterval)),
                PrioritySendNotificationOnLowMemory = source.GetPriority(nameof(PrioritySendNotificationOnLowMemory)),
                SendNotificationOnCPUUsage = source.GetNullableBool(nameof(SendNotificationOnCPUUsage)),
                CPUUsagePercentage = source.GetNullableInt(nameof(CPUUsagePercentage)),
                CPUUsageTimeInterval = source.GetNullableInt(nameof(CPUUsageTimeInterval)),
                PrioritySendNotificationOnCPUUsage = source.GetPriority(nameof(PrioritySendNotificationOnCPUUsage)),
                SendNotificationOnBelowCPUUsage = source.GetNullableBool(nameof(SendNotificationOnBelowCPUUsage)),
                BelowCPUUsagePercentage = source.GetNullableInt(nameof(BelowCPUUsagePercentage)),
                BelowCPUUsageTimeInterval = source.GetNullableInt(nameof(BelowCPUUsageTimeInterval)),
                PrioritySendNotificationOnBelowCPUUsage = source.GetPriority(nameof(PrioritySendNotificationOnBelowCPUUsage)),
                SendNotificationOnPortNotAccessible = source.GetNullableBool(nameof(SendNotificationOnPortNotAccessible)),
                PortInterval = source.GetNullableInt(nameof(PortInterval)),
                PrioritySendNotificationOnPortNotAccessible = source.GetPriority(nameof(PrioritySendNotificationOnPortNotAccessible))
            }))
            .ToArray();

        /// <summary>Every profile's ping target.</summary>
        public static ProfileSettingsWithMetadata<NetworkSettings>[] NetworkSettings => GetProfileSources(true)
            .Select(source => WithMetadata(source, new NetworkSettings
            {
                MonitorPing = source.GetNullableBool(nameof(MonitorPing)),
                PingServer = source.Read(nameof(PingServer))
            }))
            .ToArray();

        /// <summary>The profiles' free space limits of the system disk.</summary>
        public static LowStorageConfiguration[] GetLowStorageSystemConfigurations() => GetLowStorageConfigurations("System");

        /// <summary>The profiles' free space limits of every disk but the system disk.</summary>
        public static LowStorageConfiguration[] GetLowStorageOtherConfigurations() => GetLowStorageConfigurations("Other");

        private static LowStorageConfiguration[] GetLowStorageConfigurations(string disks)
        {
            return GetProfileSources(true)
                .Where(source => source.GetBool("SendNotificationOnLowStorageSpace" + disks))
                .Select(source => new LowStorageConfiguration
                {
                    LowStorageSpaceSystem = source.GetDecimal("LowStorageSpace" + disks),
                    LowStorageSpaceSystemPercentage = source.GetBool("LowStorageSpace" + disks + "Percentage"),
                    PrioritySendNotificationOnLowStorageSpaceSystem = source.GetPriority("PrioritySendNotificationOnLowStorageSpace" + disks),
                    Metadata = source.Metadata
                })
                .ToArray();
        }

        /// <summary>The profiles' limits of single disks (HDDList, while SendNotificationOnLowHDDSpace is on).</summary>
        public static LowStorageDiskConfiguration[] GetDiskConfigurations()
        {
            return GetProfileSources(true)
                .Where(source => source.GetBool(nameof(SendNotificationOnLowHDDSpace)))
                .SelectMany(source => source.GetList<HDDLimit>(nameof(HDDList)).Select(limit => new LowStorageDiskConfiguration
                {
                    Id = limit.Id,
                    Measure = limit.UsePercentage ? LowStorageDiskUnitMeasure.Percentage : LowStorageDiskUnitMeasure.Megabytes,
                    Percentage = limit.Percentage,
                    SizeMB = limit.SizeMB,
                    Priority = limit.Priority,
                    Metadata = source.Metadata
                }))
                .ToArray();
        }

        /// <summary>
        /// The profiles' stopped service alerts: Services are watched, ServicesExcludedFromNotifications
        /// ignored, and with IncludeAutomaticallyStartedServices every automatically started service
        /// counts. notifyingOnly keeps the profiles whose SendNotificationOnServiceStop is on.
        /// </summary>
        public static MonitoredServicesConfiguration[] GetMonitoredServicesConfigurations(bool notifyingOnly)
        {
            return GetProfileSources(true)
                .Where(source => !notifyingOnly || source.GetBool(nameof(SendNotificationOnServiceStop)))
                .Select(source => new MonitoredServicesConfiguration
                {
                    Services = source.GetStrings(nameof(Services)).Select(name => new MonitoredService { Name = name, NotStartedAction = ServiceEventAction.HandleStop })
                        .Concat(source.GetStrings(nameof(ServicesExcludedFromNotifications)).Select(name => new MonitoredService { Name = name, NotStartedAction = ServiceEventAction.Ignore }))
                        .ToList(),
                    IncludeAutomaticallyStarted = source.GetBool("IncludeAutomaticallyStartedServices"),
                    Minutes = source.GetNullableInt(nameof(NotificationOnServiceStopMinutes)) ?? 0,
                    NotificationPriority = source.GetPriority(nameof(PrioritySendNotificationOnServiceStop)) ?? NotificationType.SERVICE_STOP.DefaultPriority,
                    Metadata = source.Metadata
                })
                .ToArray();
        }

        /// <summary>Whether any profile that sends stopped service alerts watches a service.</summary>
        public static bool HasMonitoredServices()
        {
            return GetMonitoredServicesConfigurations(true).Any(c => c.IncludeAutomaticallyStarted || c.Services.Any(s => s.NotStartedAction != ServiceEventAction.Ignore));
        }

        /// <summary>
        /// The group policy profiles that report services no longer installed
        /// (SendNotificationOnServiceMissed, with the services in MissedServices).
        /// </summary>
        public static MonitoredMissedServicesConfiguration[] GetPolicyMissedConfigurations()
        {
            return GetProfileSources(false)
                .Where(source => source.GetBool("SendNotificationOnServiceMissed"))
                .Select(source => new MonitoredMissedServicesConfiguration
                {
                    Services = source.GetStrings("MissedServices").Select(name => new MonitoredService { Name = name, NotStartedAction = ServiceEventAction.Notification }).ToList(),
                    NotificationPriority = source.GetPriority("PrioritySendNotificationOnServiceMissed") ?? NotificationType.SERVICE_MISSED.DefaultPriority,
                    Metadata = source.Metadata
                })
                .ToArray();
        }

        /// <summary>The process conditions of the profiles whose SendNotificationOnProcesses is on.</summary>
        public static ProcessConditionsConfiguration GetProcessConditions()
        {
            ProfileSource[] sources = GetProfileSources(true).Where(source => source.GetBool(nameof(SendNotificationOnProcesses))).ToArray();
            return new ProcessConditionsConfiguration
            {
                Enabled = sources.Length > 0,
                Conditions = sources.SelectMany(source => source.GetList<ProcessCondition>(nameof(ProcessConditions))
                    .Select(condition => new ProcessConditionConfiguration { ProcessCondition = condition, Metadata = source.Metadata })).ToArray()
            };
        }

        /// <summary>Every profile's performance counter conditions (PerformanceCounterConditions).</summary>
        public static ProfileSettingsWithMetadata<CounterCondition>[] GetPerformanceCountersConditions()
        {
            return GetProfileSources(true)
                .SelectMany(source => source.GetList<CounterCondition>("PerformanceCounterConditions").Select(condition => WithMetadata(source, condition)))
                .ToArray();
        }

        /// <summary>The profiles that want update alerts (SendNotificationOnWindowsUpdates).</summary>
        public static WindowsUpdatesConfiguration[] GetWindowsUpdatesConfiguration()
        {
            return GetProfileSources(true)
                .Where(source => source.GetBool(nameof(SendNotificationOnWindowsUpdates)))
                .Select(source => new WindowsUpdatesConfiguration
                {
                    IgnoreImportant = source.GetBool(nameof(SendNotificationOnWindowsUpdatesIgnoreImportant)),
                    NotificationPriority = source.GetPriority(nameof(PrioritySendNotificationOnWindowsUpdates)),
                    Metadata = source.Metadata
                })
                .ToArray();
        }

        /// <summary>The incident service settings the manager saved.</summary>
        public static PagerdutyConfiguration GetPagerdutyConfiguration() => new PagerdutyConfiguration
        {
            Enabled = EnablePagerDuty, ServiceKey = PagerDutyServiceKey,
            ForwardCriticalPriority = PagerDutyCriticalNotifications, ForwardElevatedPriority = PagerDutyElevatedNotifications,
            ForwardNormalPriority = PagerDutyNormalNotifications, ForwardLowPriority = PagerDutyLowNotifications,
            UseDefaultProxySettings = UseDefaultSystemProxySettings, ProxySettings = ProxySettings
        };

        /// <summary>Where incident events go: the incident service's events API, unless set elsewhere.</summary>
        public static string PagerDutyEventsAddress { get => GetString(nameof(PagerDutyEventsAddress), "https://events.pagerduty.com/generic/2010-04-15/create_event.json"); set => Set(nameof(PagerDutyEventsAddress), value); }

        public static MaintenanceScheduleSettings GetMaintenanceScheduleSettings() => new MaintenanceScheduleSettings { MaintenanceMode = MaintenanceMode };

        private static ProfileSettingsWithMetadata<T> WithMetadata<T>(ProfileSource source, T settings)
        {
            return new ProfileSettingsWithMetadata<T> { ProfileId = source.Metadata.ProfileId, Settings = settings };
        }

        /// <summary>The computer's own settings (profile 0), when asked for, then each assigned profile.</summary>
        private static IEnumerable<ProfileSource> GetProfileSources(bool includeComputer)
        {
            if (includeComputer)
            {
                yield return new ProfileSource(0, Read);
            }
            foreach (AgentGroupProfile profile in AgentGroupProfiles)
            {
                Dictionary<string, string> settings = profile.Settings ?? new Dictionary<string, string>();
                yield return new ProfileSource(profile.ProfileId, name => settings.TryGetValue(name, out string value) ? value : null);
            }
        }

        /// <summary>One profile's settings, read in the forms the computer's own settings are kept in.</summary>
        private sealed class ProfileSource
        {
            public ProfileSource(int profileId, Func<string, string> read)
            {
                Metadata = new ProfileMetadata { ProfileId = profileId };
                Read = read;
            }

            public ProfileMetadata Metadata { get; }

            public Func<string, string> Read { get; }

            public bool GetBool(string name) => GetNullableBool(name) ?? false;

            public bool? GetNullableBool(string name) => bool.TryParse(Read(name), out bool value) ? value : (bool?)null;

            public int? GetNullableInt(string name) => int.TryParse(Read(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : (int?)null;

            public decimal GetDecimal(string name) => decimal.TryParse(Read(name), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal value) ? value : 0m;

            public NotificationPriority? GetPriority(string name) => (NotificationPriority?)GetNullableInt(name);

            public string[] GetStrings(string name)
            {
                string value = Read(name);
                return string.IsNullOrEmpty(value) ? new string[0] : value.Split('\n');
            }

            public List<T> GetList<T>(string name) => FromXml<List<T>>(Read(name)) ?? new List<T>();
        }
    }
}
