using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using ELLEDEX.Framework.Utils;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The settings that the agent and the manager share. Each setting is one string value, named
    /// like its member, under HKLM\Software\&lt;publisher&gt;\PCMonitor: the manager writes, the
    /// agent reads, each process on its own. A value that is missing or cannot be read gives the
    /// member's default.
    /// </summary>
    public static partial class RuntimeSettings
    {
        /// <summary>Raised after CustomServerAddress changed.</summary>
        public static event Action ServerChanged;
        public static event Action ProxySettingsChanged;
        public static event Action UserProxySettingsChanged;

        /// <summary>The folder of the running program, with a closing separator.</summary>
        public static string StartPath => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The data folder that the agent shares with the session programs.</summary>
        public static string WorkingPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            GlobalBrandConfig.Instance.PublisherShortName, GlobalBrandConfig.Instance.PathSafeProductName, "zippmcl") + Path.DirectorySeparatorChar;

        /// <summary>
        /// This computer's identity with the server; the first read creates one.
        /// </summary>
        public static string ComputerIdentifier
        {
            get
            {
                string identifier = GetString(nameof(ComputerIdentifier));
                if (string.IsNullOrEmpty(identifier))
                {
                    ChangeComputerIdentifier();
                    identifier = GetString(nameof(ComputerIdentifier));
                }
                return identifier;
            }
        }

        public static void ChangeComputerIdentifier()
        {
            Set(nameof(ComputerIdentifier), Guid.NewGuid().ToString());
        }

        public static string CustomServerAddress
        {
            get => GetString(nameof(CustomServerAddress));
            set
            {
                if (value == CustomServerAddress)
                {
                    return;
                }
                Set(nameof(CustomServerAddress), value);
                ServerChanged?.Invoke();
            }
        }

        public static bool ServiceIsDisabled() => GetBool("ServiceDisabled");

        /// <summary>A disabled agent stops at its next start.</summary>
        public static void DisableService() => Set("ServiceDisabled", true);

        public static void NotifyProxySettingsChanged() => ProxySettingsChanged?.Invoke();

        public static void NotifyUserProxySettingsChanged() => UserProxySettingsChanged?.Invoke();

        /// <summary>
        /// Run at start: an agent that never chose gets SyncAllNetworkInterfaces set, on when no
        /// adapter list was kept, off when one was.
        /// </summary>
        public static void SetupSyncAllNetworkInterfacesSetting()
        {
            if (SyncAllNetworkInterfaces == null)
            {
                SyncAllNetworkInterfaces = NetworkInterfaces.Length == 0;
            }
        }

        /// <summary>Drops the settings of the Autotask integration, kept under Autotask\.</summary>
        public static void DeleteAutotaskSettings() => GetRegistry().DeleteSubKey(@"Autotask\");

        /// <summary>
        /// Isolation is kept in Isolated alone; this store holds no older isolation values to drop.
        /// </summary>
        public static void DeleteOldIsolationValues()
        {
        }

        public static void RemoveNextPatchStatusPublishTime() => NextPatchStatusPublishTime = null;

        public static void SetInstalledApplicationsTimestamp() => Set("InstalledApplicationsTimestamp", DateTime.UtcNow);

        /// <summary>A plug-in's own values live under Plugins\&lt;plug-in type&gt;.</summary>
        public static string GetPluginValue(string plugin, string key) => GetString(@"Plugins\" + plugin + @"\" + key);

        public static void SetPluginValue(string plugin, string key, string value) => Set(@"Plugins\" + plugin + @"\" + key, value);

        /// <summary>The variables that scripts set and read through the CLI (setvar, getvar) live under Variables.</summary>
        public static string GetCliVariable(string name) => GetString(@"Variables\" + name);

        public static void SetCliVariable(string name, string value) => Set(@"Variables\" + name, value);

        /// <summary>A new SecureString each call; the caller disposes it.</summary>
        public static SecureString GetSecureAccountPassword() => ToSecureString(AccountPassword);

        public static SecureString GetSecureExchangeServerPassword() => ToSecureString(ExchangeServerPassword);

        private static SecureString ToSecureString(string value)
        {
            var secure = new SecureString();
            foreach (char c in value ?? string.Empty)
            {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }

        public static List<string> SNMPAgentVariableKeysForDisplay
        {
            get => GetStrings(nameof(SNMPAgentVariableKeysForDisplay)).ToList();
            set => Set(nameof(SNMPAgentVariableKeysForDisplay), value?.ToArray());
        }

        public static bool ADRequireChangePasswordOnReset { get => GetBool(nameof(ADRequireChangePasswordOnReset)); set => Set(nameof(ADRequireChangePasswordOnReset), value); }
        public static bool AddonRebootCompleted { get => GetBool(nameof(AddonRebootCompleted)); set => Set(nameof(AddonRebootCompleted), value); }
        public static bool AgentLegacyMode { get => GetBool(nameof(AgentLegacyMode)); set => Set(nameof(AgentLegacyMode), value); }
        public static bool AllowOnlyAutorizedDevices { get => GetBool(nameof(AllowOnlyAutorizedDevices)); set => Set(nameof(AllowOnlyAutorizedDevices), value); }
        public static bool AutoUpdate { get => GetBool(nameof(AutoUpdate)); set => Set(nameof(AutoUpdate), value); }
        public static bool BitdefenderNewIntegrationEnabledOnServer { get => GetBool(nameof(BitdefenderNewIntegrationEnabledOnServer)); set => Set(nameof(BitdefenderNewIntegrationEnabledOnServer), value); }
        public static bool BranchReadinessRemoved { get => GetBool(nameof(BranchReadinessRemoved)); set => Set(nameof(BranchReadinessRemoved), value); }
        public static bool ComputerConfigurationDataUpdated { get => GetBool(nameof(ComputerConfigurationDataUpdated)); set => Set(nameof(ComputerConfigurationDataUpdated), value); }
        public static bool DebugLog { get => GetBool(nameof(DebugLog)); set => Set(nameof(DebugLog), value); }
        public static bool DisableAutomaticDiscoveryScan { get => GetBool(nameof(DisableAutomaticDiscoveryScan)); set => Set(nameof(DisableAutomaticDiscoveryScan), value); }
        public static bool DisableAutomaticWindowsUpdateChecks { get => GetBool(nameof(DisableAutomaticWindowsUpdateChecks)); set => Set(nameof(DisableAutomaticWindowsUpdateChecks), value); }
        public static bool DisableHardDiskMonitoring { get => GetBool(nameof(DisableHardDiskMonitoring)); set => Set(nameof(DisableHardDiskMonitoring), value); }
        public static bool DisableICMPDiscovery { get => GetBool(nameof(DisableICMPDiscovery)); set => Set(nameof(DisableICMPDiscovery), value); }
        public static bool DisableICMPListeners { get => GetBool(nameof(DisableICMPListeners)); set => Set(nameof(DisableICMPListeners), value); }
        public static bool DisableUserSessionTask { get => GetBool(nameof(DisableUserSessionTask)); set => Set(nameof(DisableUserSessionTask), value); }
        public static bool DisableWatchdogTask { get => GetBool(nameof(DisableWatchdogTask)); set => Set(nameof(DisableWatchdogTask), value); }
        public static bool DiscoveryEnabled { get => GetBool(nameof(DiscoveryEnabled)); set => Set(nameof(DiscoveryEnabled), value); }
        public static bool DiscoveryNotifyForDevicesNoLongerInNetwork { get => GetBool(nameof(DiscoveryNotifyForDevicesNoLongerInNetwork)); set => Set(nameof(DiscoveryNotifyForDevicesNoLongerInNetwork), value); }
        public static bool DiscoveryNotifyForNewlyJoinedDevices { get => GetBool(nameof(DiscoveryNotifyForNewlyJoinedDevices)); set => Set(nameof(DiscoveryNotifyForNewlyJoinedDevices), value); }
        public static bool DisplayActiveDirectory { get => GetBool(nameof(DisplayActiveDirectory)); set => Set(nameof(DisplayActiveDirectory), value); }
        public static bool DisplayAmazon { get => GetBool(nameof(DisplayAmazon)); set => Set(nameof(DisplayAmazon), value); }
        public static bool DisplayAssets { get => GetBool(nameof(DisplayAssets)); set => Set(nameof(DisplayAssets), value); }
        public static bool DisplayAzure { get => GetBool(nameof(DisplayAzure)); set => Set(nameof(DisplayAzure), value); }
        public static bool DisplayCPU { get => GetBool(nameof(DisplayCPU)); set => Set(nameof(DisplayCPU), value); }
        public static bool DisplayCertificates { get => GetBool(nameof(DisplayCertificates)); set => Set(nameof(DisplayCertificates), value); }
        public static bool DisplayDetails { get => GetBool(nameof(DisplayDetails)); set => Set(nameof(DisplayDetails), value); }
        public static bool DisplayERA { get => GetBool(nameof(DisplayERA)); set => Set(nameof(DisplayERA), value); }
        public static bool DisplayEventLog { get => GetBool(nameof(DisplayEventLog)); set => Set(nameof(DisplayEventLog), value); }
        public static bool DisplayExchange { get => GetBool(nameof(DisplayExchange)); set => Set(nameof(DisplayExchange), value); }
        public static bool DisplayHardDisks { get => GetBool(nameof(DisplayHardDisks)); set => Set(nameof(DisplayHardDisks), value); }
        public static bool DisplayHardwareInformation { get => GetBool(nameof(DisplayHardwareInformation)); set => Set(nameof(DisplayHardwareInformation), value); }
        public static bool DisplayHibernate { get => GetBool(nameof(DisplayHibernate)); set => Set(nameof(DisplayHibernate), value); }
        public static bool DisplayHyperV { get => GetBool(nameof(DisplayHyperV)); set => Set(nameof(DisplayHyperV), value); }
        public static bool DisplayIIS { get => GetBool(nameof(DisplayIIS)); set => Set(nameof(DisplayIIS), value); }
        public static bool DisplayIPAddress { get => GetBool(nameof(DisplayIPAddress)); set => Set(nameof(DisplayIPAddress), value); }
        public static bool DisplayInstalledApplications { get => GetBool(nameof(DisplayInstalledApplications)); set => Set(nameof(DisplayInstalledApplications), value); }
        public static bool DisplayLiveScreen { get => GetBool(nameof(DisplayLiveScreen)); set => Set(nameof(DisplayLiveScreen), value); }
        public static bool DisplayLocalIPAddresses { get => GetBool(nameof(DisplayLocalIPAddresses)); set => Set(nameof(DisplayLocalIPAddresses), value); }
        public static bool DisplayLock { get => GetBool(nameof(DisplayLock)); set => Set(nameof(DisplayLock), value); }
        public static bool DisplayLogin { get => GetBool(nameof(DisplayLogin)); set => Set(nameof(DisplayLogin), value); }
        public static bool DisplayLogoff { get => GetBool(nameof(DisplayLogoff)); set => Set(nameof(DisplayLogoff), value); }
        public static bool DisplayMaintenanceMode { get => GetBool(nameof(DisplayMaintenanceMode)); set => Set(nameof(DisplayMaintenanceMode), value); }
        public static bool DisplayMemory { get => GetBool(nameof(DisplayMemory)); set => Set(nameof(DisplayMemory), value); }
        public static bool DisplayNetwork { get => GetBool(nameof(DisplayNetwork)); set => Set(nameof(DisplayNetwork), value); }
        public static bool DisplayNotes { get => GetBool(nameof(DisplayNotes)); set => Set(nameof(DisplayNotes), value); }
        public static bool DisplayPCMonitorVersion { get => GetBool(nameof(DisplayPCMonitorVersion)); set => Set(nameof(DisplayPCMonitorVersion), value); }
        public static bool DisplayPerformanceCounters { get => GetBool(nameof(DisplayPerformanceCounters)); set => Set(nameof(DisplayPerformanceCounters), value); }
        public static bool DisplayPing { get => GetBool(nameof(DisplayPing)); set => Set(nameof(DisplayPing), value); }
        public static bool DisplayPingResponses { get => GetBool(nameof(DisplayPingResponses)); set => Set(nameof(DisplayPingResponses), value); }
        public static bool DisplayPorts { get => GetBool(nameof(DisplayPorts)); set => Set(nameof(DisplayPorts), value); }
        public static bool DisplayPowerOff { get => GetBool(nameof(DisplayPowerOff)); set => Set(nameof(DisplayPowerOff), value); }
        public static bool DisplayPowerShell { get => GetBool(nameof(DisplayPowerShell)); set => Set(nameof(DisplayPowerShell), value); }
        public static bool DisplayPrinters { get => GetBool(nameof(DisplayPrinters)); set => Set(nameof(DisplayPrinters), value); }
        public static bool DisplayProcesses { get => GetBool(nameof(DisplayProcesses)); set => Set(nameof(DisplayProcesses), value); }
        public static bool DisplayRemoteDesktop { get => GetBool(nameof(DisplayRemoteDesktop)); set => Set(nameof(DisplayRemoteDesktop), value); }
        public static bool DisplayRestart { get => GetBool(nameof(DisplayRestart)); set => Set(nameof(DisplayRestart), value); }
        public static bool DisplaySCOM { get => GetBool(nameof(DisplaySCOM)); set => Set(nameof(DisplaySCOM), value); }
        public static bool DisplaySNMP { get => GetBool(nameof(DisplaySNMP)); set => Set(nameof(DisplaySNMP), value); }
        public static bool DisplayScheduledTasks { get => GetBool(nameof(DisplayScheduledTasks)); set => Set(nameof(DisplayScheduledTasks), value); }
        public static bool DisplayScripts { get => GetBool(nameof(DisplayScripts)); set => Set(nameof(DisplayScripts), value); }
        public static bool DisplaySecurity { get => GetBool(nameof(DisplaySecurity)); set => Set(nameof(DisplaySecurity), value); }
        public static bool DisplayServices { get => GetBool(nameof(DisplayServices)); set => Set(nameof(DisplayServices), value); }
        public static bool DisplayShutDown { get => GetBool(nameof(DisplayShutDown)); set => Set(nameof(DisplayShutDown), value); }
        public static bool DisplaySqlServer { get => GetBool(nameof(DisplaySqlServer)); set => Set(nameof(DisplaySqlServer), value); }
        public static bool DisplayStorageCraft { get => GetBool(nameof(DisplayStorageCraft)); set => Set(nameof(DisplayStorageCraft), value); }
        public static bool DisplaySuspend { get => GetBool(nameof(DisplaySuspend)); set => Set(nameof(DisplaySuspend), value); }
        public static bool DisplayTerminal { get => GetBool(nameof(DisplayTerminal)); set => Set(nameof(DisplayTerminal), value); }
        public static bool DisplayUserChats { get => GetBool(nameof(DisplayUserChats)); set => Set(nameof(DisplayUserChats), value); }
        public static bool DisplayUsers { get => GetBool(nameof(DisplayUsers)); set => Set(nameof(DisplayUsers), value); }
        public static bool DisplayVMware { get => GetBool(nameof(DisplayVMware)); set => Set(nameof(DisplayVMware), value); }
        public static bool DisplayWSUS { get => GetBool(nameof(DisplayWSUS)); set => Set(nameof(DisplayWSUS), value); }
        public static bool DisplayWakeUp { get => GetBool(nameof(DisplayWakeUp)); set => Set(nameof(DisplayWakeUp), value); }
        public static bool DisplayWebCam { get => GetBool(nameof(DisplayWebCam)); set => Set(nameof(DisplayWebCam), value); }
        public static bool DisplayWebSites { get => GetBool(nameof(DisplayWebSites)); set => Set(nameof(DisplayWebSites), value); }
        public static bool DisplayWindowsServerBackup { get => GetBool(nameof(DisplayWindowsServerBackup)); set => Set(nameof(DisplayWindowsServerBackup), value); }
        public static bool DisplayWindowsUpdates { get => GetBool(nameof(DisplayWindowsUpdates)); set => Set(nameof(DisplayWindowsUpdates), value); }
        public static bool DisplayXenServer { get => GetBool(nameof(DisplayXenServer)); set => Set(nameof(DisplayXenServer), value); }
        public static bool ERAWindowsAuthentication { get => GetBool(nameof(ERAWindowsAuthentication)); set => Set(nameof(ERAWindowsAuthentication), value); }
        public static bool EmailFilesEnabled { get => GetBool(nameof(EmailFilesEnabled)); set => Set(nameof(EmailFilesEnabled), value); }
        public static bool EmailUseSSL { get => GetBool(nameof(EmailUseSSL)); set => Set(nameof(EmailUseSSL), value); }
        public static bool EnableAutomation { get => GetBool(nameof(EnableAutomation)); set => Set(nameof(EnableAutomation), value); }
        public static bool EnableDiscoveryOnPublicNetworks { get => GetBool(nameof(EnableDiscoveryOnPublicNetworks)); set => Set(nameof(EnableDiscoveryOnPublicNetworks), value); }
        public static bool EnableHibernate { get => GetBool(nameof(EnableHibernate)); set => Set(nameof(EnableHibernate), value); }
        public static bool EnableLiveScreen { get => GetBool(nameof(EnableLiveScreen)); set => Set(nameof(EnableLiveScreen), value); }
        public static bool EnableLock { get => GetBool(nameof(EnableLock)); set => Set(nameof(EnableLock), value); }
        public static bool EnableLogin { get => GetBool(nameof(EnableLogin)); set => Set(nameof(EnableLogin), value); }
        public static bool EnableLogoff { get => GetBool(nameof(EnableLogoff)); set => Set(nameof(EnableLogoff), value); }
        public static bool EnablePagerDuty { get => GetBool(nameof(EnablePagerDuty)); set => Set(nameof(EnablePagerDuty), value); }
        public static bool EnablePowerOff { get => GetBool(nameof(EnablePowerOff)); set => Set(nameof(EnablePowerOff), value); }
        public static bool EnableRemoteDesktop { get => GetBool(nameof(EnableRemoteDesktop)); set => Set(nameof(EnableRemoteDesktop), value); }
        public static bool EnableRestart { get => GetBool(nameof(EnableRestart)); set => Set(nameof(EnableRestart), value); }
        public static bool EnableShutDown { get => GetBool(nameof(EnableShutDown)); set => Set(nameof(EnableShutDown), value); }
        public static bool EnableSuspend { get => GetBool(nameof(EnableSuspend)); set => Set(nameof(EnableSuspend), value); }
        public static bool EnableSyslog { get => GetBool(nameof(EnableSyslog)); set => Set(nameof(EnableSyslog), value); }
        public static bool EnableSyslogDiskReport { get => GetBool(nameof(EnableSyslogDiskReport)); set => Set(nameof(EnableSyslogDiskReport), value); }
        public static bool EnableSyslogMemoryReport { get => GetBool(nameof(EnableSyslogMemoryReport)); set => Set(nameof(EnableSyslogMemoryReport), value); }
        public static bool EnableSyslogNetworkReport { get => GetBool(nameof(EnableSyslogNetworkReport)); set => Set(nameof(EnableSyslogNetworkReport), value); }
        public static bool EnableSyslogPingReport { get => GetBool(nameof(EnableSyslogPingReport)); set => Set(nameof(EnableSyslogPingReport), value); }
        public static bool EnableSyslogPingResponseReport { get => GetBool(nameof(EnableSyslogPingResponseReport)); set => Set(nameof(EnableSyslogPingResponseReport), value); }
        public static bool EnableSyslogProcessorReport { get => GetBool(nameof(EnableSyslogProcessorReport)); set => Set(nameof(EnableSyslogProcessorReport), value); }
        public static bool EnableSyslogReport { get => GetBool(nameof(EnableSyslogReport)); set => Set(nameof(EnableSyslogReport), value); }
        public static bool EnableSyslogUsersReport { get => GetBool(nameof(EnableSyslogUsersReport)); set => Set(nameof(EnableSyslogUsersReport), value); }
        public static bool EnableSystemTrayIcon { get => GetBool(nameof(EnableSystemTrayIcon)); set => Set(nameof(EnableSystemTrayIcon), value); }
        public static bool EnableUserChat { get => GetBool(nameof(EnableUserChat)); set => Set(nameof(EnableUserChat), value); }
        public static bool EnableUserSupportRequest { get => GetBool(nameof(EnableUserSupportRequest)); set => Set(nameof(EnableUserSupportRequest), value); }
        public static bool EnableWebCam { get => GetBool(nameof(EnableWebCam)); set => Set(nameof(EnableWebCam), value); }
        public static bool EnableZendesk { get => GetBool(nameof(EnableZendesk)); set => Set(nameof(EnableZendesk), value); }
        public static bool EnforceAuthenticationToken { get => GetBool(nameof(EnforceAuthenticationToken)); set => Set(nameof(EnforceAuthenticationToken), value); }
        public static bool ErrorReporting { get => GetBool(nameof(ErrorReporting)); set => Set(nameof(ErrorReporting), value); }
        public static bool ExchangeMonitorMailboxes { get => GetBool(nameof(ExchangeMonitorMailboxes)); set => Set(nameof(ExchangeMonitorMailboxes), value); }
        public static bool ExcludeKnownSystemProcesses { get => GetBool(nameof(ExcludeKnownSystemProcesses)); set => Set(nameof(ExcludeKnownSystemProcesses), value); }
        public static bool FileBrowsingEnabled { get => GetBool(nameof(FileBrowsingEnabled)); set => Set(nameof(FileBrowsingEnabled), value); }
        public static bool FileBrowsingIncludeHiddenFiles { get => GetBool(nameof(FileBrowsingIncludeHiddenFiles)); set => Set(nameof(FileBrowsingIncludeHiddenFiles), value); }
        public static bool FileBrowsingIncludeHiddenFolders { get => GetBool(nameof(FileBrowsingIncludeHiddenFolders)); set => Set(nameof(FileBrowsingIncludeHiddenFolders), value); }
        public static bool FileDeleteEnabled { get => GetBool(nameof(FileDeleteEnabled)); set => Set(nameof(FileDeleteEnabled), value); }
        public static bool FilePreviewEnabled { get => GetBool(nameof(FilePreviewEnabled)); set => Set(nameof(FilePreviewEnabled), value); }
        public static bool ForceHibernate { get => GetBool(nameof(ForceHibernate)); set => Set(nameof(ForceHibernate), value); }
        public static bool ForceLogoff { get => GetBool(nameof(ForceLogoff)); set => Set(nameof(ForceLogoff), value); }
        public static bool ForcePowerOff { get => GetBool(nameof(ForcePowerOff)); set => Set(nameof(ForcePowerOff), value); }
        public static bool ForceRestart { get => GetBool(nameof(ForceRestart)); set => Set(nameof(ForceRestart), value); }
        public static bool ForceShutDown { get => GetBool(nameof(ForceShutDown)); set => Set(nameof(ForceShutDown), value); }
        public static bool ForceSuspend { get => GetBool(nameof(ForceSuspend)); set => Set(nameof(ForceSuspend), value); }
        public static bool HasLockSetting { get => GetBool(nameof(HasLockSetting)); set => Set(nameof(HasLockSetting), value); }
        public static bool IgnorePatchSSLErrors { get => GetBool(nameof(IgnorePatchSSLErrors)); set => Set(nameof(IgnorePatchSSLErrors), value); }
        public static bool IncreaseProcessPriority { get => GetBool(nameof(IncreaseProcessPriority)); set => Set(nameof(IncreaseProcessPriority), value); }
        public static bool IsConcurrentPoolDisabled { get => GetBool(nameof(IsConcurrentPoolDisabled)); set => Set(nameof(IsConcurrentPoolDisabled), value); }
        public static bool IsFipsProxyEnabled { get => GetBool(nameof(IsFipsProxyEnabled)); set => Set(nameof(IsFipsProxyEnabled), value); }
        public static bool IsWorkingDirectoryMoved { get => GetBool(nameof(IsWorkingDirectoryMoved)); set => Set(nameof(IsWorkingDirectoryMoved), value); }
        public static bool Isolated { get => GetBool(nameof(Isolated)); set => Set(nameof(Isolated), value); }
        public static bool KeepHardwareHistory { get => GetBool(nameof(KeepHardwareHistory)); set => Set(nameof(KeepHardwareHistory), value); }
        public static bool KeepPerformanceCountersHistory { get => GetBool(nameof(KeepPerformanceCountersHistory)); set => Set(nameof(KeepPerformanceCountersHistory), value); }
        public static bool LoggingEnabled { get => GetBool(nameof(LoggingEnabled)); set => Set(nameof(LoggingEnabled), value); }
        public static bool MaintenanceMode { get => GetBool(nameof(MaintenanceMode)); set => Set(nameof(MaintenanceMode), value); }
        public static bool MonitorAD { get => GetBool(nameof(MonitorAD)); set => Set(nameof(MonitorAD), value); }
        public static bool MonitorAmazon { get => GetBool(nameof(MonitorAmazon)); set => Set(nameof(MonitorAmazon), value); }
        public static bool MonitorAzure { get => GetBool(nameof(MonitorAzure)); set => Set(nameof(MonitorAzure), value); }
        public static bool MonitorERA { get => GetBool(nameof(MonitorERA)); set => Set(nameof(MonitorERA), value); }
        public static bool MonitorExchange { get => GetBool(nameof(MonitorExchange)); set => Set(nameof(MonitorExchange), value); }
        public static bool MonitorHyperV { get => GetBool(nameof(MonitorHyperV)); set => Set(nameof(MonitorHyperV), value); }
        public static bool MonitorIIS { get => GetBool(nameof(MonitorIIS)); set => Set(nameof(MonitorIIS), value); }
        public static bool MonitorPing { get => GetBool(nameof(MonitorPing)); set => Set(nameof(MonitorPing), value); }
        public static bool MonitorSCOM { get => GetBool(nameof(MonitorSCOM)); set => Set(nameof(MonitorSCOM), value); }
        public static bool MonitorSNMP { get => GetBool(nameof(MonitorSNMP)); set => Set(nameof(MonitorSNMP), value); }
        public static bool MonitorSqlServer { get => GetBool(nameof(MonitorSqlServer)); set => Set(nameof(MonitorSqlServer), value); }
        public static bool MonitorStorageCraft { get => GetBool(nameof(MonitorStorageCraft)); set => Set(nameof(MonitorStorageCraft), value); }
        public static bool MonitorVMware { get => GetBool(nameof(MonitorVMware)); set => Set(nameof(MonitorVMware), value); }
        public static bool MonitorWSUS { get => GetBool(nameof(MonitorWSUS)); set => Set(nameof(MonitorWSUS), value); }
        public static bool MonitorWindowsServerBackup { get => GetBool(nameof(MonitorWindowsServerBackup)); set => Set(nameof(MonitorWindowsServerBackup), value); }
        public static bool MonitorXenServer { get => GetBool(nameof(MonitorXenServer)); set => Set(nameof(MonitorXenServer), value); }
        public static bool ObveniaBackupAgentInstallationRunning { get => GetBool(nameof(ObveniaBackupAgentInstallationRunning)); set => Set(nameof(ObveniaBackupAgentInstallationRunning), value); }
        public static bool ObveniaEdrAgentDetected { get => GetBool(nameof(ObveniaEdrAgentDetected)); set => Set(nameof(ObveniaEdrAgentDetected), value); }
        public static bool ObveniaEdrIntegrationEnabledOnServer { get => GetBool(nameof(ObveniaEdrIntegrationEnabledOnServer)); set => Set(nameof(ObveniaEdrIntegrationEnabledOnServer), value); }
        public static bool ObveniaEndpointBackupAgentInstalled { get => GetBool(nameof(ObveniaEndpointBackupAgentInstalled)); set => Set(nameof(ObveniaEndpointBackupAgentInstalled), value); }
        public static bool ObveniaEndpointBackupIntegrationStatus { get => GetBool(nameof(ObveniaEndpointBackupIntegrationStatus)); set => Set(nameof(ObveniaEndpointBackupIntegrationStatus), value); }
        public static bool OptimizeMemory { get => GetBool(nameof(OptimizeMemory)); set => Set(nameof(OptimizeMemory), value); }
        public static bool PagerDutyCriticalNotifications { get => GetBool(nameof(PagerDutyCriticalNotifications)); set => Set(nameof(PagerDutyCriticalNotifications), value); }
        public static bool PagerDutyElevatedNotifications { get => GetBool(nameof(PagerDutyElevatedNotifications)); set => Set(nameof(PagerDutyElevatedNotifications), value); }
        public static bool PagerDutyLowNotifications { get => GetBool(nameof(PagerDutyLowNotifications)); set => Set(nameof(PagerDutyLowNotifications), value); }
        public static bool PagerDutyNormalNotifications { get => GetBool(nameof(PagerDutyNormalNotifications)); set => Set(nameof(PagerDutyNormalNotifications), value); }
        public static bool PatchingCanRebootOnSchedule { get => GetBool(nameof(PatchingCanRebootOnSchedule)); set => Set(nameof(PatchingCanRebootOnSchedule), value); }
        public static bool PluginDebugLog { get => GetBool(nameof(PluginDebugLog)); set => Set(nameof(PluginDebugLog), value); }
        public static bool PowerShellUserImpersonation { get => GetBool(nameof(PowerShellUserImpersonation)); set => Set(nameof(PowerShellUserImpersonation), value); }
        public static bool PreventChanges { get => GetBool(nameof(PreventChanges)); set => Set(nameof(PreventChanges), value); }
        public static bool RansomwareProtectionDetection { get => GetBool(nameof(RansomwareProtectionDetection)); set => Set(nameof(RansomwareProtectionDetection), value); }
        public static bool RemoteControlAllowDisable { get => GetBool(nameof(RemoteControlAllowDisable)); set => Set(nameof(RemoteControlAllowDisable), value); }
        public static bool RemoteControlDisabled { get => GetBool(nameof(RemoteControlDisabled)); set => Set(nameof(RemoteControlDisabled), value); }
        public static bool RemoteDesktopAskUserPermission { get => GetBool(nameof(RemoteDesktopAskUserPermission)); set => Set(nameof(RemoteDesktopAskUserPermission), value); }
        public static bool RemoteDesktopUserPermissionDefaultAllow { get => GetBool(nameof(RemoteDesktopUserPermissionDefaultAllow)); set => Set(nameof(RemoteDesktopUserPermissionDefaultAllow), value); }
        public static bool SCOMWindowsAuthentication { get => GetBool(nameof(SCOMWindowsAuthentication)); set => Set(nameof(SCOMWindowsAuthentication), value); }
        public static bool SendFileWatchNotifications { get => GetBool(nameof(SendFileWatchNotifications)); set => Set(nameof(SendFileWatchNotifications), value); }
        public static bool SendNotificationOnADUserLocked { get => GetBool(nameof(SendNotificationOnADUserLocked)); set => Set(nameof(SendNotificationOnADUserLocked), value); }
        public static bool SendNotificationOnAmazonAlarmsTriggered { get => GetBool(nameof(SendNotificationOnAmazonAlarmsTriggered)); set => Set(nameof(SendNotificationOnAmazonAlarmsTriggered), value); }
        public static bool SendNotificationOnAntivirusDisabled { get => GetBool(nameof(SendNotificationOnAntivirusDisabled)); set => Set(nameof(SendNotificationOnAntivirusDisabled), value); }
        public static bool SendNotificationOnAntivirusOutOfDate { get => GetBool(nameof(SendNotificationOnAntivirusOutOfDate)); set => Set(nameof(SendNotificationOnAntivirusOutOfDate), value); }
        public static bool SendNotificationOnApplicationInstall { get => GetBool(nameof(SendNotificationOnApplicationInstall)); set => Set(nameof(SendNotificationOnApplicationInstall), value); }
        public static bool SendNotificationOnApplicationUninstall { get => GetBool(nameof(SendNotificationOnApplicationUninstall)); set => Set(nameof(SendNotificationOnApplicationUninstall), value); }
        public static bool SendNotificationOnBackupFailure { get => GetBool(nameof(SendNotificationOnBackupFailure)); set => Set(nameof(SendNotificationOnBackupFailure), value); }
        public static bool SendNotificationOnBackupSuccess { get => GetBool(nameof(SendNotificationOnBackupSuccess)); set => Set(nameof(SendNotificationOnBackupSuccess), value); }
        public static bool SendNotificationOnBelowCPUUsage { get => GetBool(nameof(SendNotificationOnBelowCPUUsage)); set => Set(nameof(SendNotificationOnBelowCPUUsage), value); }
        public static bool SendNotificationOnCPUUsage { get => GetBool(nameof(SendNotificationOnCPUUsage)); set => Set(nameof(SendNotificationOnCPUUsage), value); }
        public static bool SendNotificationOnDevicesPingResponses { get => GetBool(nameof(SendNotificationOnDevicesPingResponses)); set => Set(nameof(SendNotificationOnDevicesPingResponses), value); }
        public static bool SendNotificationOnERAClientThreat { get => GetBool(nameof(SendNotificationOnERAClientThreat)); set => Set(nameof(SendNotificationOnERAClientThreat), value); }
        public static bool SendNotificationOnEventLogFilters { get => GetBool(nameof(SendNotificationOnEventLogFilters)); set => Set(nameof(SendNotificationOnEventLogFilters), value); }
        public static bool SendNotificationOnExchangeDatabaseDismounted { get => GetBool(nameof(SendNotificationOnExchangeDatabaseDismounted)); set => Set(nameof(SendNotificationOnExchangeDatabaseDismounted), value); }
        public static bool SendNotificationOnExchangeDatabaseMounted { get => GetBool(nameof(SendNotificationOnExchangeDatabaseMounted)); set => Set(nameof(SendNotificationOnExchangeDatabaseMounted), value); }
        public static bool SendNotificationOnExchangeHighQueueSize { get => GetBool(nameof(SendNotificationOnExchangeHighQueueSize)); set => Set(nameof(SendNotificationOnExchangeHighQueueSize), value); }
        public static bool SendNotificationOnFirewallDisabled { get => GetBool(nameof(SendNotificationOnFirewallDisabled)); set => Set(nameof(SendNotificationOnFirewallDisabled), value); }
        public static bool SendNotificationOnHardware { get => GetBool(nameof(SendNotificationOnHardware)); set => Set(nameof(SendNotificationOnHardware), value); }
        public static bool SendNotificationOnHyperVReplicationCritical { get => GetBool(nameof(SendNotificationOnHyperVReplicationCritical)); set => Set(nameof(SendNotificationOnHyperVReplicationCritical), value); }
        public static bool SendNotificationOnHyperVReplicationWarning { get => GetBool(nameof(SendNotificationOnHyperVReplicationWarning)); set => Set(nameof(SendNotificationOnHyperVReplicationWarning), value); }
        public static bool SendNotificationOnIISAppPoolStop { get => GetBool(nameof(SendNotificationOnIISAppPoolStop)); set => Set(nameof(SendNotificationOnIISAppPoolStop), value); }
        public static bool SendNotificationOnIISWebSiteStop { get => GetBool(nameof(SendNotificationOnIISWebSiteStop)); set => Set(nameof(SendNotificationOnIISWebSiteStop), value); }
        public static bool SendNotificationOnLowBattery { get => GetBool(nameof(SendNotificationOnLowBattery)); set => Set(nameof(SendNotificationOnLowBattery), value); }
        public static bool SendNotificationOnLowHDDSpace { get => GetBool(nameof(SendNotificationOnLowHDDSpace)); set => Set(nameof(SendNotificationOnLowHDDSpace), value); }
        public static bool SendNotificationOnLowMemory { get => GetBool(nameof(SendNotificationOnLowMemory)); set => Set(nameof(SendNotificationOnLowMemory), value); }
        public static bool SendNotificationOnPortNotAccessible { get => GetBool(nameof(SendNotificationOnPortNotAccessible)); set => Set(nameof(SendNotificationOnPortNotAccessible), value); }
        public static bool SendNotificationOnProcesses { get => GetBool(nameof(SendNotificationOnProcesses)); set => Set(nameof(SendNotificationOnProcesses), value); }
        public static bool SendNotificationOnRebootRequired { get => GetBool(nameof(SendNotificationOnRebootRequired)); set => Set(nameof(SendNotificationOnRebootRequired), value); }
        public static bool SendNotificationOnSCOMAlerts { get => GetBool(nameof(SendNotificationOnSCOMAlerts)); set => Set(nameof(SendNotificationOnSCOMAlerts), value); }
        public static bool SendNotificationOnSCOMWarnings { get => GetBool(nameof(SendNotificationOnSCOMWarnings)); set => Set(nameof(SendNotificationOnSCOMWarnings), value); }
        public static bool SendNotificationOnSMARTWarning { get => GetBool(nameof(SendNotificationOnSMARTWarning)); set => Set(nameof(SendNotificationOnSMARTWarning), value); }
        public static bool SendNotificationOnSSLCertificateExpiration { get => GetBool(nameof(SendNotificationOnSSLCertificateExpiration)); set => Set(nameof(SendNotificationOnSSLCertificateExpiration), value); }
        public static bool SendNotificationOnServiceStop { get => GetBool(nameof(SendNotificationOnServiceStop)); set => Set(nameof(SendNotificationOnServiceStop), value); }
        public static bool SendNotificationOnShutDown { get => GetBool(nameof(SendNotificationOnShutDown)); set => Set(nameof(SendNotificationOnShutDown), value); }
        public static bool SendNotificationOnSqlQueryFilter { get => GetBool(nameof(SendNotificationOnSqlQueryFilter)); set => Set(nameof(SendNotificationOnSqlQueryFilter), value); }
        public static bool SendNotificationOnSqlServerHighDatabaseSize { get => GetBool(nameof(SendNotificationOnSqlServerHighDatabaseSize)); set => Set(nameof(SendNotificationOnSqlServerHighDatabaseSize), value); }
        public static bool SendNotificationOnSqlServerLongQueryExecutionTime { get => GetBool(nameof(SendNotificationOnSqlServerLongQueryExecutionTime)); set => Set(nameof(SendNotificationOnSqlServerLongQueryExecutionTime), value); }
        public static bool SendNotificationOnStartUp { get => GetBool(nameof(SendNotificationOnStartUp)); set => Set(nameof(SendNotificationOnStartUp), value); }
        public static bool SendNotificationOnStorageCraftFailedBackups { get => GetBool(nameof(SendNotificationOnStorageCraftFailedBackups)); set => Set(nameof(SendNotificationOnStorageCraftFailedBackups), value); }
        public static bool SendNotificationOnStorageCraftLicenseExpiration { get => GetBool(nameof(SendNotificationOnStorageCraftLicenseExpiration)); set => Set(nameof(SendNotificationOnStorageCraftLicenseExpiration), value); }
        public static bool SendNotificationOnStorageCraftSuccessfulBackups { get => GetBool(nameof(SendNotificationOnStorageCraftSuccessfulBackups)); set => Set(nameof(SendNotificationOnStorageCraftSuccessfulBackups), value); }
        public static bool SendNotificationOnSuspend { get => GetBool(nameof(SendNotificationOnSuspend)); set => Set(nameof(SendNotificationOnSuspend), value); }
        public static bool SendNotificationOnUSBDeviceInsert { get => GetBool(nameof(SendNotificationOnUSBDeviceInsert)); set => Set(nameof(SendNotificationOnUSBDeviceInsert), value); }
        public static bool SendNotificationOnUSBDeviceRemove { get => GetBool(nameof(SendNotificationOnUSBDeviceRemove)); set => Set(nameof(SendNotificationOnUSBDeviceRemove), value); }
        public static bool SendNotificationOnUserLogin { get => GetBool(nameof(SendNotificationOnUserLogin)); set => Set(nameof(SendNotificationOnUserLogin), value); }
        public static bool SendNotificationOnUserLogout { get => GetBool(nameof(SendNotificationOnUserLogout)); set => Set(nameof(SendNotificationOnUserLogout), value); }
        public static bool SendNotificationOnVMwareAlerts { get => GetBool(nameof(SendNotificationOnVMwareAlerts)); set => Set(nameof(SendNotificationOnVMwareAlerts), value); }
        public static bool SendNotificationOnVMwareWarnings { get => GetBool(nameof(SendNotificationOnVMwareWarnings)); set => Set(nameof(SendNotificationOnVMwareWarnings), value); }
        public static bool SendNotificationOnWSUSSynchronization { get => GetBool(nameof(SendNotificationOnWSUSSynchronization)); set => Set(nameof(SendNotificationOnWSUSSynchronization), value); }
        public static bool SendNotificationOnWakeUp { get => GetBool(nameof(SendNotificationOnWakeUp)); set => Set(nameof(SendNotificationOnWakeUp), value); }
        public static bool SendNotificationOnWebSiteNotAvailable { get => GetBool(nameof(SendNotificationOnWebSiteNotAvailable)); set => Set(nameof(SendNotificationOnWebSiteNotAvailable), value); }
        public static bool SendNotificationOnWindowsUpdates { get => GetBool(nameof(SendNotificationOnWindowsUpdates)); set => Set(nameof(SendNotificationOnWindowsUpdates), value); }
        public static bool SendNotificationOnWindowsUpdatesIgnoreImportant { get => GetBool(nameof(SendNotificationOnWindowsUpdatesIgnoreImportant)); set => Set(nameof(SendNotificationOnWindowsUpdatesIgnoreImportant), value); }
        public static bool SendNotificationWhenIPChanged { get => GetBool(nameof(SendNotificationWhenIPChanged)); set => Set(nameof(SendNotificationWhenIPChanged), value); }
        public static bool SendNotificationWhenOffline { get => GetBool(nameof(SendNotificationWhenOffline)); set => Set(nameof(SendNotificationWhenOffline), value); }
        public static bool SendSNMPNotifications { get => GetBool(nameof(SendSNMPNotifications)); set => Set(nameof(SendSNMPNotifications), value); }
        public static bool ShouldCleanUpReportedPatchFailures { get => GetBool(nameof(ShouldCleanUpReportedPatchFailures)); set => Set(nameof(ShouldCleanUpReportedPatchFailures), value); }
        public static bool SqlServerShowSystemDatabases { get => GetBool(nameof(SqlServerShowSystemDatabases)); set => Set(nameof(SqlServerShowSystemDatabases), value); }
        public static bool SqlServerUseWindowsAuthentication { get => GetBool(nameof(SqlServerUseWindowsAuthentication)); set => Set(nameof(SqlServerUseWindowsAuthentication), value); }
        public static bool SyncFailed { get => GetBool(nameof(SyncFailed)); set => Set(nameof(SyncFailed), value); }
        public static bool SyncRequired { get => GetBool(nameof(SyncRequired)); set => Set(nameof(SyncRequired), value); }
        public static bool SyslogReportUseCustomServer { get => GetBool(nameof(SyslogReportUseCustomServer)); set => Set(nameof(SyslogReportUseCustomServer), value); }
        public static bool UseAuthenticationToken { get => GetBool(nameof(UseAuthenticationToken)); set => Set(nameof(UseAuthenticationToken), value); }
        public static bool UseCustomServer { get => GetBool(nameof(UseCustomServer)); set => Set(nameof(UseCustomServer), value); }
        public static bool UseCustomTrayIcon { get => GetBool(nameof(UseCustomTrayIcon)); set => Set(nameof(UseCustomTrayIcon), value); }
        public static bool UseDefaultSystemProxySettings { get => GetBool(nameof(UseDefaultSystemProxySettings)); set => Set(nameof(UseDefaultSystemProxySettings), value); }
        public static bool UseHighPriority { get => GetBool(nameof(UseHighPriority)); set => Set(nameof(UseHighPriority), value); }
        public static bool UseProxyServer { get => GetBool(nameof(UseProxyServer)); set => Set(nameof(UseProxyServer), value); }
        public static bool VMwareEnableLiveView { get => GetBool(nameof(VMwareEnableLiveView)); set => Set(nameof(VMwareEnableLiveView), value); }
        public static bool VerboseDebugLog { get => GetBool(nameof(VerboseDebugLog)); set => Set(nameof(VerboseDebugLog), value); }
        public static bool WSUSIncludeDownstreamComputers { get => GetBool(nameof(WSUSIncludeDownstreamComputers)); set => Set(nameof(WSUSIncludeDownstreamComputers), value); }
        public static bool WakeOnWANOverInternet { get => GetBool(nameof(WakeOnWANOverInternet)); set => Set(nameof(WakeOnWANOverInternet), value); }
        public static bool WatchdogUninstallAttempted { get => GetBool(nameof(WatchdogUninstallAttempted)); set => Set(nameof(WatchdogUninstallAttempted), value); }
        public static bool ZendeskCreateCriticalTickets { get => GetBool(nameof(ZendeskCreateCriticalTickets)); set => Set(nameof(ZendeskCreateCriticalTickets), value); }
        public static bool ZendeskCreateElevatedTickets { get => GetBool(nameof(ZendeskCreateElevatedTickets)); set => Set(nameof(ZendeskCreateElevatedTickets), value); }
        public static bool ZendeskCreateLowTickets { get => GetBool(nameof(ZendeskCreateLowTickets)); set => Set(nameof(ZendeskCreateLowTickets), value); }
        public static bool ZendeskCreateNormalTickets { get => GetBool(nameof(ZendeskCreateNormalTickets)); set => Set(nameof(ZendeskCreateNormalTickets), value); }
        public static bool ZendeskUsePassword { get => GetBool(nameof(ZendeskUsePassword)); set => Set(nameof(ZendeskUsePassword), value); }
        public static bool ZipEmailedFile { get => GetBool(nameof(ZipEmailedFile)); set => Set(nameof(ZipEmailedFile), value); }

        public static string AccountPassword { get => GetString(nameof(AccountPassword)); set => Set(nameof(AccountPassword), value); }
        public static string AccountUsername { get => GetString(nameof(AccountUsername)); set => Set(nameof(AccountUsername), value); }
        public static string AgentToken { get => GetString(nameof(AgentToken)); set => Set(nameof(AgentToken), value); }
        public static string AmazonAccessKeyID { get => GetString(nameof(AmazonAccessKeyID)); set => Set(nameof(AmazonAccessKeyID), value); }
        public static string AmazonSecretAccessKey { get => GetString(nameof(AmazonSecretAccessKey)); set => Set(nameof(AmazonSecretAccessKey), value); }
        public static string AuthenticationToken { get => GetString(nameof(AuthenticationToken)); set => Set(nameof(AuthenticationToken), value); }
        /// <summary>Address of the Azure management service; unset means the public one. Points the Azure manager at another host, such as a stand-in on this machine.</summary>
        public static string AzureServiceUrl { get => GetString(nameof(AzureServiceUrl)); set => Set(nameof(AzureServiceUrl), value); }
        public static string ComputerConfigurationSerialNumber { get => GetString(nameof(ComputerConfigurationSerialNumber)); set => Set(nameof(ComputerConfigurationSerialNumber), value); }
        public static string ComputerName { get => GetString(nameof(ComputerName), Environment.MachineName); set => Set(nameof(ComputerName), value); }
        public static string CurrentServiceVersion { get => GetString(nameof(CurrentServiceVersion), string.Empty); set => Set(nameof(CurrentServiceVersion), value); }
        /// <summary>The tray menu entries the server added for this computer, as it sent them; cleared when the server changes.</summary>
        public static string CustomTrayMenuEntries { get => GetString(nameof(CustomTrayMenuEntries)); set => Set(nameof(CustomTrayMenuEntries), value); }
        public static string ERADomain { get => GetString(nameof(ERADomain)); set => Set(nameof(ERADomain), value); }
        public static string ERAPassword { get => GetString(nameof(ERAPassword)); set => Set(nameof(ERAPassword), value); }
        public static string ERAServerName { get => GetString(nameof(ERAServerName)); set => Set(nameof(ERAServerName), value); }
        public static string ERAUsername { get => GetString(nameof(ERAUsername)); set => Set(nameof(ERAUsername), value); }
        public static string EmailAccountPassword { get => GetString(nameof(EmailAccountPassword)); set => Set(nameof(EmailAccountPassword), value); }
        public static string EmailAccountUsername { get => GetString(nameof(EmailAccountUsername)); set => Set(nameof(EmailAccountUsername), value); }
        public static string EmailFromEmailAddress { get => GetString(nameof(EmailFromEmailAddress)); set => Set(nameof(EmailFromEmailAddress), value); }
        public static string EmailFromName { get => GetString(nameof(EmailFromName)); set => Set(nameof(EmailFromName), value); }
        public static string EmailServerAddress { get => GetString(nameof(EmailServerAddress)); set => Set(nameof(EmailServerAddress), value); }
        public static string ExchangeServerDomainController { get => GetString(nameof(ExchangeServerDomainController)); set => Set(nameof(ExchangeServerDomainController), value); }
        public static string ExchangeServerName { get => GetString(nameof(ExchangeServerName)); set => Set(nameof(ExchangeServerName), value); }
        public static string ExchangeServerPassword { get => GetString(nameof(ExchangeServerPassword)); set => Set(nameof(ExchangeServerPassword), value); }
        public static string ExchangeServerUsername { get => GetString(nameof(ExchangeServerUsername)); set => Set(nameof(ExchangeServerUsername), value); }
        public static string FipsCertThumbprint { get => GetString(nameof(FipsCertThumbprint)); set => Set(nameof(FipsCertThumbprint), value); }
        public static string GroupName { get => GetString(nameof(GroupName)); set => Set(nameof(GroupName), value); }
        public static string IconHash { get => GetString(nameof(IconHash)); set => Set(nameof(IconHash), value); }
        public static string LogoHash { get => GetString(nameof(LogoHash)); set => Set(nameof(LogoHash), value); }
        public static string ObveniaEdrAgentLocation { get => GetString(nameof(ObveniaEdrAgentLocation)); set => Set(nameof(ObveniaEdrAgentLocation), value); }
        public static string PagerDutyServiceKey { get => GetString(nameof(PagerDutyServiceKey)); set => Set(nameof(PagerDutyServiceKey), value); }
        public static string PingServer { get => GetString(nameof(PingServer)); set => Set(nameof(PingServer), value); }
        public static string PowerShellUserImpersonationDomain { get => GetString(nameof(PowerShellUserImpersonationDomain)); set => Set(nameof(PowerShellUserImpersonationDomain), value); }
        public static string PowerShellUserImpersonationPassword { get => GetString(nameof(PowerShellUserImpersonationPassword)); set => Set(nameof(PowerShellUserImpersonationPassword), value); }
        public static string PowerShellUserImpersonationUsername { get => GetString(nameof(PowerShellUserImpersonationUsername)); set => Set(nameof(PowerShellUserImpersonationUsername), value); }
        public static string ProxyServerName { get => GetString(nameof(ProxyServerName)); set => Set(nameof(ProxyServerName), value); }
        public static string ProxyServerPassword { get => GetString(nameof(ProxyServerPassword)); set => Set(nameof(ProxyServerPassword), value); }
        public static string ProxyServerUsername { get => GetString(nameof(ProxyServerUsername)); set => Set(nameof(ProxyServerUsername), value); }
        public static string SCOMDomain { get => GetString(nameof(SCOMDomain)); set => Set(nameof(SCOMDomain), value); }
        public static string SCOMPassword { get => GetString(nameof(SCOMPassword)); set => Set(nameof(SCOMPassword), value); }
        public static string SCOMServerName { get => GetString(nameof(SCOMServerName)); set => Set(nameof(SCOMServerName), value); }
        public static string SCOMUsername { get => GetString(nameof(SCOMUsername)); set => Set(nameof(SCOMUsername), value); }
        public static string ServerToken { get => GetString(nameof(ServerToken)); set => Set(nameof(ServerToken), value); }
        public static string SqlServerInstanceName { get => GetString(nameof(SqlServerInstanceName), string.Empty); set => Set(nameof(SqlServerInstanceName), value); }
        public static string SqlServerPassword { get => GetString(nameof(SqlServerPassword)); set => Set(nameof(SqlServerPassword), value); }
        public static string SqlServerServerName { get => GetString(nameof(SqlServerServerName)); set => Set(nameof(SqlServerServerName), value); }
        public static string SqlServerUsername { get => GetString(nameof(SqlServerUsername)); set => Set(nameof(SqlServerUsername), value); }
        public static string SupportInfoHash { get => GetString(nameof(SupportInfoHash)); set => Set(nameof(SupportInfoHash), value); }
        public static string SupportInfoName { get => GetString(nameof(SupportInfoName)); set => Set(nameof(SupportInfoName), value); }
        public static string SyslogReportCustomServer { get => GetString(nameof(SyslogReportCustomServer)); set => Set(nameof(SyslogReportCustomServer), value); }
        public static string SyslogServer { get => GetString(nameof(SyslogServer)); set => Set(nameof(SyslogServer), value); }
        public static string VMwareServerName { get => GetString(nameof(VMwareServerName)); set => Set(nameof(VMwareServerName), value); }
        public static string VMwareServerPassword { get => GetString(nameof(VMwareServerPassword)); set => Set(nameof(VMwareServerPassword), value); }
        public static string VMwareServerUsername { get => GetString(nameof(VMwareServerUsername)); set => Set(nameof(VMwareServerUsername), value); }
        public static string XenServerName { get => GetString(nameof(XenServerName)); set => Set(nameof(XenServerName), value); }
        public static string XenServerPassword { get => GetString(nameof(XenServerPassword)); set => Set(nameof(XenServerPassword), value); }
        public static string XenServerUsername { get => GetString(nameof(XenServerUsername)); set => Set(nameof(XenServerUsername), value); }
        public static string ZendeskEmail { get => GetString(nameof(ZendeskEmail)); set => Set(nameof(ZendeskEmail), value); }
        public static string ZendeskName { get => GetString(nameof(ZendeskName)); set => Set(nameof(ZendeskName), value); }
        public static string ZendeskPasswordOrAPIToken { get => GetString(nameof(ZendeskPasswordOrAPIToken)); set => Set(nameof(ZendeskPasswordOrAPIToken), value); }
        public static string ZendeskSubdomain { get => GetString(nameof(ZendeskSubdomain)); set => Set(nameof(ZendeskSubdomain), value); }
        public static string ZendeskUsername { get => GetString(nameof(ZendeskUsername)); set => Set(nameof(ZendeskUsername), value); }

        public static int BelowCPUUsagePercentage { get => GetInt(nameof(BelowCPUUsagePercentage)); set => Set(nameof(BelowCPUUsagePercentage), value); }
        public static int BelowCPUUsageTimeInterval { get => GetInt(nameof(BelowCPUUsageTimeInterval)); set => Set(nameof(BelowCPUUsageTimeInterval), value); }
        public static int CLIServerDynamicPort { get => GetInt(nameof(CLIServerDynamicPort)); set => Set(nameof(CLIServerDynamicPort), value); }
        public static int CPUUsagePercentage { get => GetInt(nameof(CPUUsagePercentage)); set => Set(nameof(CPUUsagePercentage), value); }
        public static int CPUUsageTimeInterval { get => GetInt(nameof(CPUUsageTimeInterval)); set => Set(nameof(CPUUsageTimeInterval), value); }
        public static int DiscoveryNotifyForDevicesNoLongerInNetworkThreshold { get => GetInt(nameof(DiscoveryNotifyForDevicesNoLongerInNetworkThreshold)); set => Set(nameof(DiscoveryNotifyForDevicesNoLongerInNetworkThreshold), value); }
        public static int DiscoveryVersion { get => GetInt(nameof(DiscoveryVersion)); set => Set(nameof(DiscoveryVersion), value); }
        public static int ERAPort { get => GetInt(nameof(ERAPort)); set => Set(nameof(ERAPort), value); }
        public static int EmailServerPort { get => GetInt(nameof(EmailServerPort), 25); set => Set(nameof(EmailServerPort), value); }
        public static int EventsPerPage { get => GetInt(nameof(EventsPerPage)); set => Set(nameof(EventsPerPage), value); }
        public static int ExchangeHighQueueSize { get => GetInt(nameof(ExchangeHighQueueSize)); set => Set(nameof(ExchangeHighQueueSize), value); }
        public static int LowMemoryPercentage { get => GetInt(nameof(LowMemoryPercentage)); set => Set(nameof(LowMemoryPercentage), value); }
        public static int LowMemoryTimeInterval { get => GetInt(nameof(LowMemoryTimeInterval)); set => Set(nameof(LowMemoryTimeInterval), value); }
        public static int NotificationOnSSLCertificateExpirationDays { get => GetInt(nameof(NotificationOnSSLCertificateExpirationDays)); set => Set(nameof(NotificationOnSSLCertificateExpirationDays), value); }
        public static int NotificationOnServiceStopMinutes { get => GetInt(nameof(NotificationOnServiceStopMinutes)); set => Set(nameof(NotificationOnServiceStopMinutes), value); }
        public static int NotificationOnWebSiteNotAvailableMinutes { get => GetInt(nameof(NotificationOnWebSiteNotAvailableMinutes)); set => Set(nameof(NotificationOnWebSiteNotAvailableMinutes), value); }
        public static int PortInterval { get => GetInt(nameof(PortInterval)); set => Set(nameof(PortInterval), value); }
        public static int PrioritySendNotificationOnWindowsUpdates { get => GetInt(nameof(PrioritySendNotificationOnWindowsUpdates)); set => Set(nameof(PrioritySendNotificationOnWindowsUpdates), value); }
        public static int ProxyServerPort { get => GetInt(nameof(ProxyServerPort)); set => Set(nameof(ProxyServerPort), value); }
        public static int ServiceStartupTimeoutBackup { get => GetInt(nameof(ServiceStartupTimeoutBackup)); set => Set(nameof(ServiceStartupTimeoutBackup), value); }
        public static int SqlServerHighDatabaseSize { get => GetInt(nameof(SqlServerHighDatabaseSize)); set => Set(nameof(SqlServerHighDatabaseSize), value); }
        public static int SqlServerLongQueryExecutionTime { get => GetInt(nameof(SqlServerLongQueryExecutionTime)); set => Set(nameof(SqlServerLongQueryExecutionTime), value); }
        public static int StorageCraftLicenseExpirationThreshold { get => GetInt(nameof(StorageCraftLicenseExpirationThreshold)); set => Set(nameof(StorageCraftLicenseExpirationThreshold), value); }
        public static int SyncAgentFailureCount { get => GetInt(nameof(SyncAgentFailureCount)); set => Set(nameof(SyncAgentFailureCount), value); }
        public static int SyncAgentMaxFailureCount { get => GetInt(nameof(SyncAgentMaxFailureCount)); set => Set(nameof(SyncAgentMaxFailureCount), value); }
        public static int SyncFailureCount { get => GetInt(nameof(SyncFailureCount)); set => Set(nameof(SyncFailureCount), value); }
        public static int SyncRetryCount { get => GetInt(nameof(SyncRetryCount)); set => Set(nameof(SyncRetryCount), value); }
        public static int SyslogPort { get => GetInt(nameof(SyslogPort), 514); set => Set(nameof(SyslogPort), value); }
        public static int SyslogReportCustomServerPort { get => GetInt(nameof(SyslogReportCustomServerPort)); set => Set(nameof(SyslogReportCustomServerPort), value); }
        public static int SyslogReportIntervalMinutes { get => GetInt(nameof(SyslogReportIntervalMinutes)); set => Set(nameof(SyslogReportIntervalMinutes), value); }
        public static int WakeOnWANOverInternetPort { get => GetInt(nameof(WakeOnWANOverInternetPort)); set => Set(nameof(WakeOnWANOverInternetPort), value); }
        public static int WebSocketLogLevel { get => GetInt(nameof(WebSocketLogLevel)); set => Set(nameof(WebSocketLogLevel), value); }
        public static int XenServerPort { get => GetInt(nameof(XenServerPort)); set => Set(nameof(XenServerPort), value); }

        public static DateTime ComputerConfigurationNextScheduledUpdate { get => GetDateTime(nameof(ComputerConfigurationNextScheduledUpdate)); set => Set(nameof(ComputerConfigurationNextScheduledUpdate), value); }
        public static DateTime? LastNetworkDiscoveryScan { get => GetNullableDateTime(nameof(LastNetworkDiscoveryScan)); set => Set(nameof(LastNetworkDiscoveryScan), value); }
        public static DateTime ObveniaEndpointBackupAgentInstallationStartDate { get => GetDateTime(nameof(ObveniaEndpointBackupAgentInstallationStartDate)); set => Set(nameof(ObveniaEndpointBackupAgentInstallationStartDate), value); }

        public static DateTime? DebugLogExpiryTime { get => GetNullableDateTime(nameof(DebugLogExpiryTime)); set => Set(nameof(DebugLogExpiryTime), value); }
        public static DateTime? ObveniaBackupAgentInstallationStartDate { get => GetNullableDateTime(nameof(ObveniaBackupAgentInstallationStartDate)); set => Set(nameof(ObveniaBackupAgentInstallationStartDate), value); }
        public static DateTime? NextPatchStatusPublishTime { get => GetNullableDateTime(nameof(NextPatchStatusPublishTime)); set => Set(nameof(NextPatchStatusPublishTime), value); }

        public static TimeSpan ObveniaEdrAgentDataCacheExpirationInterval { get => GetTimeSpan(nameof(ObveniaEdrAgentDataCacheExpirationInterval)); set => Set(nameof(ObveniaEdrAgentDataCacheExpirationInterval), value); }
        public static TimeSpan ObveniaEdrAgentFileUpdateInterval { get => GetTimeSpan(nameof(ObveniaEdrAgentFileUpdateInterval)); set => Set(nameof(ObveniaEdrAgentFileUpdateInterval), value); }
        public static TimeSpan ObveniaEdrStatusCacheExpirationInterval { get => GetTimeSpan(nameof(ObveniaEdrStatusCacheExpirationInterval)); set => Set(nameof(ObveniaEdrStatusCacheExpirationInterval), value); }
        public static TimeSpan ObveniaEdrStatusSyncInterval { get => GetTimeSpan(nameof(ObveniaEdrStatusSyncInterval)); set => Set(nameof(ObveniaEdrStatusSyncInterval), value); }
        public static TimeSpan ObveniaEndpointBackupAgentInstallationStatusCacheExpirationInterval { get => GetTimeSpan(nameof(ObveniaEndpointBackupAgentInstallationStatusCacheExpirationInterval)); set => Set(nameof(ObveniaEndpointBackupAgentInstallationStatusCacheExpirationInterval), value); }
        public static TimeSpan ObveniaEndpointBackupAgentInstallationStatusReportInterval { get => GetTimeSpan(nameof(ObveniaEndpointBackupAgentInstallationStatusReportInterval)); set => Set(nameof(ObveniaEndpointBackupAgentInstallationStatusReportInterval), value); }

        public static bool? SyncAllNetworkInterfaces { get => GetNullableBool(nameof(SyncAllNetworkInterfaces)); set => Set(nameof(SyncAllNetworkInterfaces), value); }
        public static bool? Secure { get => GetNullableBool(nameof(Secure)); set => Set(nameof(Secure), value); }
        public static int? FipsProxyPort { get => GetNullableInt(nameof(FipsProxyPort)); set => Set(nameof(FipsProxyPort), value); }

        public static string[] NetworkInterfaces { get => GetStrings(nameof(NetworkInterfaces)); set => Set(nameof(NetworkInterfaces), value); }
        public static string[] ScheduledTasks { get => GetStrings(nameof(ScheduledTasks)); set => Set(nameof(ScheduledTasks), value); }
        public static string[] Services { get => GetStrings(nameof(Services)); set => Set(nameof(Services), value); }
        public static string[] ServicesExcludedFromNotifications { get => GetStrings(nameof(ServicesExcludedFromNotifications)); set => Set(nameof(ServicesExcludedFromNotifications), value); }

        public static byte[] ActiveDirectoryDiscoverySettings { get => GetBytes(nameof(ActiveDirectoryDiscoverySettings)); set => Set(nameof(ActiveDirectoryDiscoverySettings), value); }

        // Priorities are kept as their numbers, since the enum gives one level several names.
        public static NotificationPriority? PriorityMonitorVMwareAlarms { get => GetPriority(nameof(PriorityMonitorVMwareAlarms)); set => Set(nameof(PriorityMonitorVMwareAlarms), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnADUserLocked { get => GetPriority(nameof(PrioritySendNotificationOnADUserLocked)); set => Set(nameof(PrioritySendNotificationOnADUserLocked), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnAmazonAlarmsTriggered { get => GetPriority(nameof(PrioritySendNotificationOnAmazonAlarmsTriggered)); set => Set(nameof(PrioritySendNotificationOnAmazonAlarmsTriggered), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnAntivirusDisabled { get => GetPriority(nameof(PrioritySendNotificationOnAntivirusDisabled)); set => Set(nameof(PrioritySendNotificationOnAntivirusDisabled), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnAntivirusOutOfDate { get => GetPriority(nameof(PrioritySendNotificationOnAntivirusOutOfDate)); set => Set(nameof(PrioritySendNotificationOnAntivirusOutOfDate), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnApplicationInstall { get => GetPriority(nameof(PrioritySendNotificationOnApplicationInstall)); set => Set(nameof(PrioritySendNotificationOnApplicationInstall), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnApplicationUninstall { get => GetPriority(nameof(PrioritySendNotificationOnApplicationUninstall)); set => Set(nameof(PrioritySendNotificationOnApplicationUninstall), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnBackupFailure { get => GetPriority(nameof(PrioritySendNotificationOnBackupFailure)); set => Set(nameof(PrioritySendNotificationOnBackupFailure), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnBackupSuccess { get => GetPriority(nameof(PrioritySendNotificationOnBackupSuccess)); set => Set(nameof(PrioritySendNotificationOnBackupSuccess), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnBelowCPUUsage { get => GetPriority(nameof(PrioritySendNotificationOnBelowCPUUsage)); set => Set(nameof(PrioritySendNotificationOnBelowCPUUsage), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnCPUUsage { get => GetPriority(nameof(PrioritySendNotificationOnCPUUsage)); set => Set(nameof(PrioritySendNotificationOnCPUUsage), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnERAClientThreat { get => GetPriority(nameof(PrioritySendNotificationOnERAClientThreat)); set => Set(nameof(PrioritySendNotificationOnERAClientThreat), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnExchangeDatabaseDismounted { get => GetPriority(nameof(PrioritySendNotificationOnExchangeDatabaseDismounted)); set => Set(nameof(PrioritySendNotificationOnExchangeDatabaseDismounted), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnExchangeDatabaseMounted { get => GetPriority(nameof(PrioritySendNotificationOnExchangeDatabaseMounted)); set => Set(nameof(PrioritySendNotificationOnExchangeDatabaseMounted), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnExchangeHighQueueSize { get => GetPriority(nameof(PrioritySendNotificationOnExchangeHighQueueSize)); set => Set(nameof(PrioritySendNotificationOnExchangeHighQueueSize), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnFirewallDisabled { get => GetPriority(nameof(PrioritySendNotificationOnFirewallDisabled)); set => Set(nameof(PrioritySendNotificationOnFirewallDisabled), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnHyperVReplicationCritical { get => GetPriority(nameof(PrioritySendNotificationOnHyperVReplicationCritical)); set => Set(nameof(PrioritySendNotificationOnHyperVReplicationCritical), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnHyperVReplicationWarning { get => GetPriority(nameof(PrioritySendNotificationOnHyperVReplicationWarning)); set => Set(nameof(PrioritySendNotificationOnHyperVReplicationWarning), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnIISAppPoolStop { get => GetPriority(nameof(PrioritySendNotificationOnIISAppPoolStop)); set => Set(nameof(PrioritySendNotificationOnIISAppPoolStop), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnIISWebSiteStop { get => GetPriority(nameof(PrioritySendNotificationOnIISWebSiteStop)); set => Set(nameof(PrioritySendNotificationOnIISWebSiteStop), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnLowBattery { get => GetPriority(nameof(PrioritySendNotificationOnLowBattery)); set => Set(nameof(PrioritySendNotificationOnLowBattery), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnLowMemory { get => GetPriority(nameof(PrioritySendNotificationOnLowMemory)); set => Set(nameof(PrioritySendNotificationOnLowMemory), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnPortNotAccessible { get => GetPriority(nameof(PrioritySendNotificationOnPortNotAccessible)); set => Set(nameof(PrioritySendNotificationOnPortNotAccessible), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnRebootRequired { get => GetPriority(nameof(PrioritySendNotificationOnRebootRequired)); set => Set(nameof(PrioritySendNotificationOnRebootRequired), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnSCOMAlerts { get => GetPriority(nameof(PrioritySendNotificationOnSCOMAlerts)); set => Set(nameof(PrioritySendNotificationOnSCOMAlerts), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnSCOMWarnings { get => GetPriority(nameof(PrioritySendNotificationOnSCOMWarnings)); set => Set(nameof(PrioritySendNotificationOnSCOMWarnings), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnSMARTWarning { get => GetPriority(nameof(PrioritySendNotificationOnSMARTWarning)); set => Set(nameof(PrioritySendNotificationOnSMARTWarning), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnSSLCertificateExpiration { get => GetPriority(nameof(PrioritySendNotificationOnSSLCertificateExpiration)); set => Set(nameof(PrioritySendNotificationOnSSLCertificateExpiration), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnServiceStop { get => GetPriority(nameof(PrioritySendNotificationOnServiceStop)); set => Set(nameof(PrioritySendNotificationOnServiceStop), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnShutDown { get => GetPriority(nameof(PrioritySendNotificationOnShutDown)); set => Set(nameof(PrioritySendNotificationOnShutDown), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnSqlServerHighDatabaseSize { get => GetPriority(nameof(PrioritySendNotificationOnSqlServerHighDatabaseSize)); set => Set(nameof(PrioritySendNotificationOnSqlServerHighDatabaseSize), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnSqlServerLongQueryExecutionTime { get => GetPriority(nameof(PrioritySendNotificationOnSqlServerLongQueryExecutionTime)); set => Set(nameof(PrioritySendNotificationOnSqlServerLongQueryExecutionTime), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnStartUp { get => GetPriority(nameof(PrioritySendNotificationOnStartUp)); set => Set(nameof(PrioritySendNotificationOnStartUp), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnStorageCraftFailedBackups { get => GetPriority(nameof(PrioritySendNotificationOnStorageCraftFailedBackups)); set => Set(nameof(PrioritySendNotificationOnStorageCraftFailedBackups), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnStorageCraftLicenseExpiration { get => GetPriority(nameof(PrioritySendNotificationOnStorageCraftLicenseExpiration)); set => Set(nameof(PrioritySendNotificationOnStorageCraftLicenseExpiration), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnStorageCraftSuccessfulBackups { get => GetPriority(nameof(PrioritySendNotificationOnStorageCraftSuccessfulBackups)); set => Set(nameof(PrioritySendNotificationOnStorageCraftSuccessfulBackups), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnSuspend { get => GetPriority(nameof(PrioritySendNotificationOnSuspend)); set => Set(nameof(PrioritySendNotificationOnSuspend), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnUSBDeviceInsert { get => GetPriority(nameof(PrioritySendNotificationOnUSBDeviceInsert)); set => Set(nameof(PrioritySendNotificationOnUSBDeviceInsert), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnUSBDeviceRemove { get => GetPriority(nameof(PrioritySendNotificationOnUSBDeviceRemove)); set => Set(nameof(PrioritySendNotificationOnUSBDeviceRemove), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnUserLogin { get => GetPriority(nameof(PrioritySendNotificationOnUserLogin)); set => Set(nameof(PrioritySendNotificationOnUserLogin), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnUserLogout { get => GetPriority(nameof(PrioritySendNotificationOnUserLogout)); set => Set(nameof(PrioritySendNotificationOnUserLogout), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnVMwareWarnings { get => GetPriority(nameof(PrioritySendNotificationOnVMwareWarnings)); set => Set(nameof(PrioritySendNotificationOnVMwareWarnings), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnWSUSSynchronization { get => GetPriority(nameof(PrioritySendNotificationOnWSUSSynchronization)); set => Set(nameof(PrioritySendNotificationOnWSUSSynchronization), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnWakeUp { get => GetPriority(nameof(PrioritySendNotificationOnWakeUp)); set => Set(nameof(PrioritySendNotificationOnWakeUp), (int?)value); }
        public static NotificationPriority? PrioritySendNotificationOnWebSiteNotAvailable { get => GetPriority(nameof(PrioritySendNotificationOnWebSiteNotAvailable)); set => Set(nameof(PrioritySendNotificationOnWebSiteNotAvailable), (int?)value); }

        // The Get forms that the agent calls read the same values.
        public static bool GetDisplayLiveScreen() => DisplayLiveScreen;
        public static bool GetDisplayLogin() => DisplayLogin;
        public static bool GetDisplayRemoteDesktop() => DisplayRemoteDesktop;
        public static bool GetDisplayScripts() => DisplayScripts;
        public static bool GetDisplayWebCam() => DisplayWebCam;
        public static string GetEmailAccountPassword() => EmailAccountPassword;
        public static string GetEmailAccountUsername() => EmailAccountUsername;
        public static string GetEmailFromEmailAddress() => EmailFromEmailAddress;
        public static string GetEmailFromName() => EmailFromName;
        public static string GetEmailServerAddress() => EmailServerAddress;
        public static int GetEmailServerPort() => EmailServerPort;
        public static bool GetEmailUseSSL() => EmailUseSSL;
        public static bool GetEnableHibernate() => EnableHibernate;
        public static bool GetEnableLiveScreen() => EnableLiveScreen;
        public static bool GetEnableLock() => EnableLock;
        public static bool GetEnableLogin() => EnableLogin;
        public static bool GetEnableLogoff() => EnableLogoff;
        public static bool GetEnablePowerOff() => EnablePowerOff;
        public static bool GetEnableRemoteDesktop() => EnableRemoteDesktop;
        public static bool GetEnableRestart() => EnableRestart;
        public static bool GetEnableShutDown() => EnableShutDown;
        public static bool GetEnableSuspend() => EnableSuspend;
        public static bool GetEnableSyslog() => EnableSyslog;
        public static bool GetEnableSyslogDiskReport() => EnableSyslogDiskReport;
        public static bool GetEnableSyslogMemoryReport() => EnableSyslogMemoryReport;
        public static bool GetEnableSyslogNetworkReport() => EnableSyslogNetworkReport;
        public static bool GetEnableSyslogPingReport() => EnableSyslogPingReport;
        public static bool GetEnableSyslogPingResponseReport() => EnableSyslogPingResponseReport;
        public static bool GetEnableSyslogProcessorReport() => EnableSyslogProcessorReport;
        public static bool GetEnableSyslogReport() => EnableSyslogReport;
        public static bool GetEnableSyslogUsersReport() => EnableSyslogUsersReport;
        public static bool GetEnableSystemTrayIcon() => EnableSystemTrayIcon;
        public static bool GetEnableUserSupportRequest() => EnableUserSupportRequest;
        public static bool GetEnableWebCam() => EnableWebCam;
        public static bool GetFileBrowsingEnabled() => FileBrowsingEnabled;
        public static bool GetForceHibernate() => ForceHibernate;
        public static bool GetForceLogoff() => ForceLogoff;
        public static bool GetForcePowerOff() => ForcePowerOff;
        public static bool GetForceRestart() => ForceRestart;
        public static bool GetForceShutDown() => ForceShutDown;
        public static bool GetForceSuspend() => ForceSuspend;
        public static bool GetIsEmailFilesEnabled() => EmailFilesEnabled;
        public static bool GetIsFileDeleteAllowed() => FileDeleteEnabled;
        public static bool GetMaintenanceMode() => MaintenanceMode;
        public static bool GetRemoteControlAllowDisable() => RemoteControlAllowDisable;
        public static bool GetRemoteDesktopAskUserPermission() => RemoteDesktopAskUserPermission;
        public static bool GetRemoteDesktopSecureClipboardEnforced() => GetBool("RemoteDesktopSecureClipboardEnforced");
        public static bool GetRemoteDesktopSessionAutoLock() => GetBool("RemoteDesktopSessionAutoLock");
        public static bool GetRemoteDesktopSessionNotificationOnSessionEnd() => GetBool("RemoteDesktopSessionNotificationOnSessionEnd");
        public static bool GetRemoteDesktopSessionNotificationOnSessionStart() => GetBool("RemoteDesktopSessionNotificationOnSessionStart");
        public static bool GetRemoteDesktopSessionPopUp() => GetBool("RemoteDesktopSessionPopUp");
        public static bool GetRemoteDesktopSessionPopUpHideDesconnectButton() => GetBool("RemoteDesktopSessionPopUpHideDesconnectButton");
        public static bool GetRemoteDesktopSessionPopUpHideRemoteSessions() => GetBool("RemoteDesktopSessionPopUpHideRemoteSessions");
        public static bool GetRemoteDesktopSessionRecordingEnabled() => GetBool("RemoteDesktopSessionRecordingEnabled");
        public static bool GetRemoteDesktopSessionRecordingEnforced() => GetBool("RemoteDesktopSessionRecordingEnforced");
        public static bool GetRemoteDesktopUserPermissionDefaultAllow() => RemoteDesktopUserPermissionDefaultAllow;
        public static bool GetSendNotificationOnEventLogFilters() => SendNotificationOnEventLogFilters;
        public static bool GetSendNotificationOnUSBDeviceInsert() => SendNotificationOnUSBDeviceInsert;
        public static bool GetSendNotificationOnUSBDeviceRemove() => SendNotificationOnUSBDeviceRemove;
        public static int GetSyslogPort() => SyslogPort;
        public static string GetSyslogReportCustomServer() => SyslogReportCustomServer;
        public static int GetSyslogReportCustomServerPort() => SyslogReportCustomServerPort;
        public static int GetSyslogReportIntervalMinutes() => SyslogReportIntervalMinutes;
        public static bool GetSyslogReportUseCustomServer() => SyslogReportUseCustomServer;
        public static string GetSyslogServer() => SyslogServer;
        public static bool GetZipEmailedFile() => ZipEmailedFile;
        private static Registry GetRegistry()
        {
            return new Registry(GlobalBrandConfig.Instance.PublisherShortName + @"\PCMonitor", false);
        }

        private static string Read(string name)
        {
            return GetRegistry().Read(name)?.ToString();
        }

        private static string GetString(string name, string defaultValue = null)
        {
            return Read(name) ?? defaultValue;
        }

        private static bool GetBool(string name, bool defaultValue = false)
        {
            return bool.TryParse(Read(name), out bool value) ? value : defaultValue;
        }

        private static bool? GetNullableBool(string name)
        {
            return bool.TryParse(Read(name), out bool value) ? value : (bool?)null;
        }

        private static int GetInt(string name, int defaultValue = 0)
        {
            return GetNullableInt(name) ?? defaultValue;
        }

        private static int? GetNullableInt(string name)
        {
            return int.TryParse(Read(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : (int?)null;
        }

        private static DateTime GetDateTime(string name)
        {
            return GetNullableDateTime(name) ?? default(DateTime);
        }

        private static DateTime? GetNullableDateTime(string name)
        {
            return DateTime.TryParse(Read(name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime value) ? value : (DateTime?)null;
        }

        private static NotificationPriority? GetPriority(string name)
        {
            return (NotificationPriority?)GetNullableInt(name);
        }

        private static TimeSpan GetTimeSpan(string name)
        {
            return TimeSpan.TryParse(Read(name), CultureInfo.InvariantCulture, out TimeSpan value) ? value : default(TimeSpan);
        }

        /// <summary>A list is stored one entry a line; unset it is empty.</summary>
        private static string[] GetStrings(string name)
        {
            string value = Read(name);
            return string.IsNullOrEmpty(value) ? new string[0] : value.Split('\n');
        }

        private static byte[] GetBytes(string name)
        {
            string value = Read(name);
            try
            {
                return value == null ? null : Convert.FromBase64String(value);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>Setting null removes the value, so the default applies again.</summary>
        private static void Set(string name, object value)
        {
            if (value == null)
            {
                GetRegistry().DeleteValue(name);
                return;
            }
            GetRegistry().Write(name, Format(value));
        }

        private static string Format(object value)
        {
            switch (value)
            {
                case DateTime date:
                    return date.ToString("o", CultureInfo.InvariantCulture);
                case TimeSpan span:
                    return span.ToString("c", CultureInfo.InvariantCulture);
                case string[] lines:
                    return string.Join("\n", lines);
                case byte[] bytes:
                    return Convert.ToBase64String(bytes);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
