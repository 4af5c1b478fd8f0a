/*
 * Moves settings both ways between the monitor settings form's controls and the shared
 * RuntimeSettings object. SaveSettings copies check boxes, text boxes, numeric fields, combo boxes
 * and radio buttons into RuntimeSettings and calls a chain of per-section save helpers. It then
 * stores priorities through SavePriorities, marks the configuration as updated and clears the
 * form's changed state; HandleSettingChanged runs it whenever a wired control raises its event.
 * The Load methods go the other way: they clear a list view or tree, refill it from a
 * RuntimeSettings collection and refresh the related buttons or labels. The matching Save methods
 * rebuild each collection from the row Tags in display order. For services, scheduled tasks and
 * network interfaces the rows already exist, so loading only sets their check marks from saved
 * names or ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RalleZa.Types;

using RalleZa.Configuration;
using RalleZa.Service;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Threading;
using RalleZa.Service.Configuration;
using System.IO.Pipes;

public sealed partial class MonitorSettingsForm : Form
{
    /// <summary>
    /// Writes the whole form into RuntimeSettings in one pass, whatever changed. Plain fields are
    /// assigned directly, and list-backed sections are handed to the Save and Update helpers.
    /// Because HandleSettingChanged calls this on each change, everything here runs on every edit,
    /// including the optional removal of the per-user task further down. The updated flag and the
    /// cleared change state come last, so they only follow a pass in which every earlier step has
    /// finished.
    /// </summary>
    private void SaveSettings()
    {
        // save the configuration

        RuntimeSettings.ComputerName = textBoxComputerName.Text;
        // The group name is only taken from the text box while no authentication token is stored.
        // Once a token exists, edits to groupNameTextBox are left out of RuntimeSettings and the
        // stored group name is kept.
        if (string.IsNullOrWhiteSpace(RuntimeSettings.AuthenticationToken))
        {
            RuntimeSettings.GroupName = groupNameTextBox.Text;
        }

        // Each Enable flag mirrors its check box directly. No Enable flag is made to depend on
        // another here.
        RuntimeSettings.EnableLogin = checkBoxEnableLogin.Checked;
        RuntimeSettings.EnableLock = checkBoxEnableLock.Checked;
        RuntimeSettings.EnableLogoff = checkBoxEnableLogoff.Checked;
        RuntimeSettings.EnableRestart = checkBoxEnableRestart.Checked;
        RuntimeSettings.EnableShutDown = checkBoxEnableShutDown.Checked;
        RuntimeSettings.EnablePowerOff = checkBoxEnablePowerOff.Checked;
        RuntimeSettings.EnableSuspend = checkBoxEnableSuspend.Checked;
        RuntimeSettings.EnableHibernate = checkBoxEnableHibernate.Checked;

        // The Force flags are stored separately from the matching Enable flags, so a Force value
        // is kept even while its action is disabled.
        RuntimeSettings.ForceLogoff = checkBoxForceLogoff.Checked;
        RuntimeSettings.ForceRestart = checkBoxForceRestart.Checked;
        RuntimeSettings.ForceShutDown = checkBoxForceShutDown.Checked;
        RuntimeSettings.ForcePowerOff = checkBoxForcePowerOff.Checked;
        RuntimeSettings.ForceSuspend = checkBoxForceSuspend.Checked;
        RuntimeSettings.ForceHibernate = checkBoxForceHibernate.Checked;
        RuntimeSettings.ExcludeKnownSystemProcesses = checkBoxGeneralOptions.Checked;

        // NumericUpDown.Value is a decimal, and the cast to int drops any fraction toward zero.
        // For example, 2.9 becomes 2. The range itself is whatever the control's Minimum and
        // Maximum allow.
        RuntimeSettings.EventsPerPage = (int)numericUpDownEventsPerPage.Value;
        // Only the Imperial radio button selects Fahrenheit. Any other state, including neither
        // button being checked, stores Celsius.
        RuntimeSettings.UnitOfMeasure = radioButtonImperial.Checked ? UnitOfMeasure.Fahrenheit : UnitOfMeasure.Celsius;

        RuntimeSettings.SendNotificationWhenOffline = checkBoxSendNotificationWhenOffline.Checked;
        RuntimeSettings.SendNotificationWhenIPChanged = checkBoxSendNotificationWhenIPChanged.Checked;
        RuntimeSettings.SendNotificationOnStartUp = checkBoxSendNotificationOnStartUp.Checked;
        RuntimeSettings.SendNotificationOnShutDown = checkBoxSendNotificationOnShutDown.Checked;
        RuntimeSettings.SendNotificationOnSuspend = checkBoxSendNotificationOnSuspend.Checked;
        RuntimeSettings.SendNotificationOnWakeUp = checkBoxSendNotificationOnWakeUp.Checked;
        RuntimeSettings.SendNotificationOnLowBattery = checkBoxSendNotificationOnLowBattery.Checked;
        // The service-stop flag comes from _notifyWhenServicesChangeCheckBox. Its minutes value is
        // saved alongside it, so the delay survives even when the flag is off.
        RuntimeSettings.SendNotificationOnServiceStop = _notifyWhenServicesChangeCheckBox.Checked;
        RuntimeSettings.NotificationOnServiceStopMinutes = (int)numericUpDownNotificationOnServiceStopMinutes.Value;

        RuntimeSettings.SendNotificationOnLowMemory = checkBoxSendNotificationOnLowMemory.Checked;
        // The threshold and the time interval are stored whether or not the matching notification
        // is enabled. The same holds for the CPU pairs below.
        RuntimeSettings.LowMemoryPercentage = (int)numericUpDownLowMemoryPercentage.Value;
        RuntimeSettings.LowMemoryTimeInterval = (int)numericUpDownLowMemoryTimeInterval.Value;

        RuntimeSettings.SendNotificationOnCPUUsage = checkBoxSendNotificationOnCPUUsage.Checked;
        RuntimeSettings.CPUUsagePercentage = (int)numericUpDownCPUUsagePercentage.Value;
        RuntimeSettings.CPUUsageTimeInterval = (int)numericUpDownCPUUsageTimeInterval.Value;

        RuntimeSettings.SendNotificationOnBelowCPUUsage = checkBoxSendNotificationOnBelowCPUUsage.Checked;
        RuntimeSettings.BelowCPUUsagePercentage = (int)numericUpDownBelowCPUUsagePercentage.Value;
        RuntimeSettings.BelowCPUUsageTimeInterval = (int)numericUpDownBelowCPUUsageTimeInterval.Value;

        RuntimeSettings.SendNotificationOnLowHDDSpace = checkBoxSendNotificationOnLowHDDSpace.Checked;

        RuntimeSettings.SendNotificationOnUserLogin = checkBoxSendNotificationOnUserLogin.Checked;
        RuntimeSettings.SendNotificationOnUserLogout = checkBoxSendNotificationOnUserLogout.Checked;

        RuntimeSettings.MonitorPing = checkBoxMonitorPing.Checked;
        // The ping server text is stored as typed, without trimming or validation, even when
        // MonitorPing is off.
        RuntimeSettings.PingServer = textBoxPingServer.Text;

        RuntimeSettings.SendNotificationOnSSLCertificateExpiration = checkBoxSendNotificationOnSSLCertificateExpiration.Checked;
        RuntimeSettings.NotificationOnSSLCertificateExpirationDays = (int)numericUpDownNotificationOnSSLCertificateExpirationDays.Value;

        RuntimeSettings.SendNotificationOnWebSiteNotAvailable = checkBoxSendNotificationOnWebSiteNotAvailable.Checked;
        RuntimeSettings.NotificationOnWebSiteNotAvailableMinutes = (int)numericUpDownNotificationOnWebSiteNotAvailableMinutes.Value;

        RuntimeSettings.SendNotificationOnPortNotAccessible = checkBoxSendNotificationOnPortNotAccessible.Checked;
        RuntimeSettings.PortInterval = (int)numericUpDownPortInterval.Value;

        // misc settings

        RuntimeSettings.AutoUpdate = checkBoxAutoUpdate.Checked;
        RuntimeSettings.IncreaseProcessPriority = notifyOnMatch.Checked;
        RuntimeSettings.UseHighPriority = notifyOnRecovery.Checked;
        RuntimeSettings.ErrorReporting = radioButtonErrorReportingEnabled.Checked;
        RuntimeSettings.PluginDebugLog = checkBoxPluginDebugLog.Checked;

        RuntimeSettings.KeepHardwareHistory = checkBoxHardwareHistory.Checked;
        RuntimeSettings.SendNotificationOnHardware = checkBoxSendNotificationOnUnauthorizedHardware.Checked;
        RuntimeSettings.DisableHardDiskMonitoring = checkBoxDisableHardDiskMonitoring.Checked;

        // Hardware parameters are rebuilt from listViewNetwork rows at this point. The result is
        // the list view's contents in display order, not a merge with the previous RuntimeSettings
        // value.
        SaveHardwareParameters();
        RuntimeSettings.SendNotificationOnEventLogFilters = checkBoxSendNotificationOnEventLogFilters.Checked;

        RuntimeSettings.SendNotificationOnDevicesPingResponses = checkBoxSendNotificationOnDevicesPingResponses.Checked;

        RuntimeSettings.SendNotificationOnWindowsUpdates = checkBoxSendNotificationOnWindowsUpdates.Checked;
        // Only the first combo entry, index 0, sets IgnoreImportant to true. Every other index
        // gives false, including -1 when nothing is selected.
        RuntimeSettings.SendNotificationOnWindowsUpdatesIgnoreImportant = comboBoxWindowsUpdates.SelectedIndex == 0;

        RuntimeSettings.SendNotificationOnApplicationInstall = checkBoxSendNotificationOnApplicationInstall.Checked;
        RuntimeSettings.SendNotificationOnApplicationUninstall = checkBoxSendNotificationOnApplicationUninstall.Checked;

        RuntimeSettings.SendNotificationOnUSBDeviceInsert = checkBoxSendNotificationOnUSBDeviceInsert.Checked;
        RuntimeSettings.SendNotificationOnUSBDeviceRemove = checkBoxSendNotificationOnUSBDeviceRemove.Checked;

        RuntimeSettings.SendNotificationOnSMARTWarning = checkBoxSendNotificationOnSMARTWarning.Checked;

        RuntimeSettings.SendNotificationOnAntivirusDisabled = checkBoxSendNotificationOnAntivirusDisabled.Checked;
        RuntimeSettings.SendNotificationOnAntivirusOutOfDate = checkBoxSendNotificationOnAntivirusOutOfDate.Checked;

        RuntimeSettings.SendNotificationOnFirewallDisabled = checkBoxSendNotificationOnFirewallDisabled.Checked;

        RuntimeSettings.SendNotificationOnRebootRequired = checkBoxSendNotificationOnRebootRequired.Checked;

        RuntimeSettings.OptimizeMemory = radioButtonOptimizeMemory.Checked;

        RuntimeSettings.WakeOnWANOverInternet = checkBoxWakeOnWANOverInternet.Checked;
        RuntimeSettings.WakeOnWANOverInternetPort = (int)numericUpDownWakeOnWANOverInternetPort.Value;

        RuntimeSettings.MaintenanceSchedule = dateTimePickerMaintenanceSchedule.GetValue();

        // Each helper writes its own section of RuntimeSettings from its own controls. The ones
        // visible here (event log filters, SSL certificates, web URLs, performance counters)
        // replace their whole list rather than editing it item by item.
        SaveHddLimits();
        SaveServiceSelections();
        SaveNetworkInterfaces();
        SavePortSettings();
        SaveScheduledTasks();
        SaveProxySettings();
        SaveEventLogFilters();
        SavePingResponses();
        SaveSslCertificates();
        SaveWebUrls();
        SaveIisSettings();
        SaveActiveDirectorySettings();
        SaveExchangeSettings();
        SaveVMwareSettings();
        SaveXenServerSettings();
        SaveAmazonSettings();
        SaveAzureSettings();
        SavePerformanceCounters();
        SaveCounterSettings();
        SaveProcessSettings();
        SaveSqlServerSettings();
        SaveFileWatches();
        UpdateHyperVConfig();
        UpdateSCOMConfig();
        UpdateWindowsServerBackupMonitorConfig();
        UpdateSNMPConfig();
        SaveEraSettings();
        SaveStorageCraftSettings();
        SaveWsusSettings();

        // The rules control supplies its current rule set, which replaces the stored rules in one
        // assignment.
        RuntimeSettings.Rules = rulesControl.GetRules();

        RuntimeSettings.FileBrowsingEnabled = checkBoxFileBrowsingEnabled.Checked;
        RuntimeSettings.FileBrowsingIncludeHiddenFolders = checkBoxFileBrowsingIncludeHiddenFolders.Checked;
        RuntimeSettings.FileBrowsingIncludeHiddenFiles = checkBoxFileBrowsingIncludeHiddenFiles.Checked;
        RuntimeSettings.FilePreviewEnabled = checkBoxFilePreviewEnabled.Checked;
        RuntimeSettings.EmailFilesEnabled = checkBoxEmailFilesEnabled.Checked;
        RuntimeSettings.ZipEmailedFile = checkBoxZipEmailedFile.Checked;
        RuntimeSettings.FileDeleteEnabled = checkBoxFileDeleteEnabled.Checked;

        RuntimeSettings.EmailServerAddress = textBoxEmailServerAddress.Text;
        RuntimeSettings.EmailServerPort = (int)numericUpDownEmailServerPort.Value;
        RuntimeSettings.EmailUseSSL = checkBoxEmailUseSSL.Checked;
        RuntimeSettings.EmailAccountUsername = textBoxEmailUsername.Text;
        // The password is read from the secure text box and converted to a string by
        // SecureTextBox.GetSecureText before storage. The PowerShell and Zendesk secrets below
        // follow the same path.
        RuntimeSettings.EmailAccountPassword = SecureTextBox.GetSecureText(secureTextBoxEmailPassword.SecureText);
        RuntimeSettings.EmailFromEmailAddress = textBoxEmailFrom.Text;
        RuntimeSettings.EmailFromName = textBoxDescription.Text;

        RuntimeSettings.EnableRemoteDesktop = checkBoxHideWindow.Checked;

        RuntimeSettings.RemoteDesktopAskUserPermission = remoteControlOptionCheckBox.Checked;
        RuntimeSettings.RemoteDesktopUserPermissionDefaultAllow = remoteControlOptionOneRadio.Checked;

        RuntimeSettings.EnableLiveScreen = checkBoxEnableLiveScreen.Checked;
        RuntimeSettings.EnableWebCam = chbEnableWebCam.Checked;
        RuntimeSettings.EnableUserChat = checkBoxEnableUserChat.Checked;
        RuntimeSettings.EnableUserSupportRequest = checkBoxEnableSupportRequest.Checked;

        RuntimeSettings.RemoteControlAllowDisable = checkBoxRemoteControlAllowDisable.Checked;
        RuntimeSettings.EnableSystemTrayIcon = checkBoxEnableSystemTrayIcon.Checked;
        RuntimeSettings.DisableUserSessionTask = remoteControlResetCheckBox.Checked;

        RuntimeSettings.PowerShellUserImpersonation = checkBoxPowerShellUserImpersonation.Checked;
        RuntimeSettings.PowerShellUserImpersonationUsername = textBoxPowerShellUserImpersonationUsername.Text;
        RuntimeSettings.PowerShellUserImpersonationPassword = SecureTextBox.GetSecureText(secureTextBoxPowerShellUserImpersonationPassword.SecureText);
        RuntimeSettings.PowerShellUserImpersonationDomain = textBoxPowerShellUserImpersonationDomain.Text;
        SaveFeatureDisplaySettings();

        // When the reset box is checked, the task is removed for all users on every save, not just
        // once when the box is ticked. The same check box also fed DisableUserSessionTask above.
        if (remoteControlResetCheckBox.Checked)
        {
            RalleZa.Service.Configuration.DataFactory.RemovePCMonitorTaskToAllUsers(true);
        }

        // The plugin list is saved after the remote-control and PowerShell fields, so those fields
        // are already in RuntimeSettings when SavePluginList runs.
        SavePluginList();

        RuntimeSettings.EnableSyslog = checkBoxEnableSyslog.Checked;
        RuntimeSettings.SyslogServer = textBoxSyslogServer.Text;
        RuntimeSettings.SyslogPort = (int)numericUpDownSyslogPort.Value;

        RuntimeSettings.EnableSyslogReport = checkBoxEnableSyslogReport.Checked;
        RuntimeSettings.SyslogReportIntervalMinutes = (int)numericUpDownSyslogReportIntervalMinutes.Value;

        RuntimeSettings.EnableSyslogProcessorReport = checkBoxEnableSyslogProcessorReport.Checked;
        RuntimeSettings.EnableSyslogMemoryReport = checkBoxEnableSyslogMemoryReport.Checked;
        RuntimeSettings.EnableSyslogDiskReport = checkBoxEnableSyslogDiskReport.Checked;
        RuntimeSettings.EnableSyslogUsersReport = checkBoxEnableSyslogUsersReport.Checked;
        RuntimeSettings.EnableSyslogNetworkReport = checkBoxEnableSyslogNetworkReport.Checked;
        RuntimeSettings.EnableSyslogPingReport = checkBoxEnableSyslogPingReport.Checked;
        RuntimeSettings.EnableSyslogPingResponseReport = checkBoxEnableSyslogPingResponseReport.Checked;

        RuntimeSettings.SyslogReportUseCustomServer = checkBoxSyslogReportUseCustomServer.Checked;
        RuntimeSettings.SyslogReportCustomServer = textBoxSyslogReportCustomServer.Text;
        // The custom syslog report server and port are stored even when
        // SyslogReportUseCustomServer is off, so switching it back on restores the previous
        // address.
        RuntimeSettings.SyslogReportCustomServerPort = (int)numericUpDownSyslogReportCustomServerPort.Value;

        RuntimeSettings.EnablePagerDuty = checkBoxEnablePagerDuty.Checked;
        // The PagerDuty key is taken from the text box as typed. The four severity flags are
        // independent, so any combination, including none, can be stored.
        RuntimeSettings.PagerDutyServiceKey = textBoxPagerDutyIncidentKey.Text;
        RuntimeSettings.PagerDutyCriticalNotifications = checkBoxPagerDutyCriticalNotifications.Checked;
        RuntimeSettings.PagerDutyElevatedNotifications = checkBoxPagerDutyElevatedNotifications.Checked;
        RuntimeSettings.PagerDutyNormalNotifications = checkBoxPagerDutyNormalNotifications.Checked;
        RuntimeSettings.PagerDutyLowNotifications = checkBoxPagerDutyLowNotifications.Checked;

        RuntimeSettings.EnableZendesk = checkBoxEnableZendesk.Checked;
        RuntimeSettings.ZendeskSubdomain = textBoxZendeskSubdomain.Text;
        RuntimeSettings.ZendeskUsername = textBoxZendeskUsername.Text;
        // The radio button decides whether the single stored secret is used as a password or as an
        // API token. Only one secret field is kept for both cases.
        RuntimeSettings.ZendeskUsePassword = radioButtonZendeskUsePassword.Checked;
        RuntimeSettings.ZendeskPasswordOrAPIToken = SecureTextBox.GetSecureText(secureTextBoxZendeskPassword.SecureText);
        RuntimeSettings.ZendeskName = textBoxZendeskName.Text;
        RuntimeSettings.ZendeskEmail = textBoxZendeskEmail.Text;
        RuntimeSettings.ZendeskCreateCriticalTickets = checkBoxZendeskCreateCriticalTickets.Checked;
        RuntimeSettings.ZendeskCreateElevatedTickets = checkBoxZendeskCreateElevatedTickets.Checked;
        RuntimeSettings.ZendeskCreateNormalTickets = checkBoxZendeskCreateNormalTickets.Checked;
        RuntimeSettings.ZendeskCreateLowTickets = checkBoxZendeskCreateLowTickets.Checked;

        SavePriorities();

        // This is raised only after every field and helper above has written its data, so it marks
        // a complete save.
        RuntimeSettings.ComputerConfigurationDataUpdated = true;

        // Disabling refresh and clearing settingsChanged tells the rest of the form that the
        // controls now match RuntimeSettings.
        buttonRefresh.Enabled = false;
        settingsChanged = false;
    }

    /// <summary>
    /// Copies each notification priority from its priority control's GetPriority into
    /// RuntimeSettings. The one exception is Windows updates, which comes from a plain combo box
    /// and is remapped below. Field-to-control pairs are fixed one to one, so a new priority needs
    /// both a control and a line here.
    /// </summary>
    private void SavePriorities()
    {
        RuntimeSettings.PrioritySendNotificationOnStartUp = priorityControlNotificationOnStartUp.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnShutDown = priorityControlNotificationOnShutDown.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnSuspend = priorityControlNotificationOnSuspend.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnWakeUp = priorityControlNotificationOnWakeUp.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnLowBattery = priorityControlNotificationOnLowBattery.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnUserLogin = priorityControlNotificationOnUserLogin.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnUserLogout = priorityControlNotificationOnUserLogout.GetPriority();

        // The combo lists priorities in the opposite order to the stored value, so stored = 4 -
        // index for indexes 0 to 4. For example, the top entry (0) is stored as 4 and the bottom
        // entry (4) as 0. Any other index, such as -1 with no selection, falls through every
        // branch and is stored unchanged.
        int index = cbPrioritySendNotificationOnWindowsUpdates.SelectedIndex;
        if (index == 0)
        {
            index = 4;
        }
        else if (index == 1)
        {
            index = 3;
        }
        else if (index == 2)
        {
            index = 2;
        }
        else if (index == 3)
        {
            index = 1;
        }
        else if (index == 4)
        {
            index = 0;
        }
        RuntimeSettings.PrioritySendNotificationOnWindowsUpdates = index;

        RuntimeSettings.PrioritySendNotificationOnApplicationInstall = priorityControlNotificationOnApplicationInstall.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnApplicationUninstall = priorityControlNotificationOnApplicationUninstall.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnUSBDeviceInsert = priorityControlNotificationOnUSBDeviceInsert.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnUSBDeviceRemove = priorityControlNotificationOnUSBDeviceRemove.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnSMARTWarning = priorityControlNotificationOnSMARTWarning.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnFirewallDisabled = priorityControlNotificationOnFirewallDisabled.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnAntivirusDisabled = priorityControlNotificationOnAntivirusDisabled.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnAntivirusOutOfDate = priorityControlNotificationOnAntivirusOutOfDate.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnLowMemory = priorityControlNotificationOnLowMemory.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnCPUUsage = priorityControlNotificationOnCPUUsage.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnBelowCPUUsage = priorityControlNotificationOnBelowCPUUsage.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnPortNotAccessible = priorityControlNotificationOnPortNotAccessible.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnServiceStop = priorityControlNotificationOnServiceStop.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnSSLCertificateExpiration = priorityControlNotificationOnSSLCertificateExpiration.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnWebSiteNotAvailable = priorityControlNotificationOnWebSiteNotAvailable.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnADUserLocked = priorityControlNotificationOnADUserLocked.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnExchangeDatabaseMounted = priorityControlNotificationOnExchangeDatabaseMounted.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnExchangeDatabaseDismounted = priorityControlNotificationOnExchangeDatabaseDismounted.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnExchangeHighQueueSize = priorityControlNotificationOnExchangeHighQueueSize.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnHyperVReplicationCritical = priorityControlNotificationOnHyperVReplicationCritical.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnHyperVReplicationWarning = priorityControlNotificationOnHyperVReplicationWarning.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnIISWebSiteStop = priorityControlNotificationOnIISWebSiteStop.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnIISAppPoolStop = priorityControlNotificationOnIISAppPoolStop.GetPriority();
        // These priorities are read from controls whose names do not match the setting being
        // written, for example SCOM alerts from eraFailedPriority. Changing a control on the form
        // therefore changes the setting assigned here, not the one its name suggests.
        RuntimeSettings.PrioritySendNotificationOnSCOMAlerts = eraFailedPriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnSCOMWarnings = eraSuccessPriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnBackupSuccess = loginProviderSuccessPriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnBackupFailure = loginProviderFailedPriority.GetPriority();
        RuntimeSettings.PriorityMonitorVMwareAlarms = storageCraftFailedNotifyPriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnVMwareWarnings = storageCraftSuccessNotifyPriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnAmazonAlarmsTriggered = loginProviderPriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnERAClientThreat = eraThreatPriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnSqlServerLongQueryExecutionTime = longQueryTimePriority.GetPriority();
        RuntimeSettings.PrioritySendNotificationOnSqlServerHighDatabaseSize = highDatabaseSizePriority.GetPriority();

        RuntimeSettings.PrioritySendNotificationOnRebootRequired = priorityControlNotificationOnRebootRequired.GetPriority();
    }

    /// <summary>
    /// Syncs the webcam check box with both the stored setting and whether capture works on this
    /// machine. When AviCapture.IsCompatible is false, the box is unchecked and disabled. A stored
    /// true is then cleared, so the setting cannot stay on for hardware that cannot capture.
    /// </summary>
    private void UpdateWebCamAvailability()
    {
        bool isCompatible = AviCapture.IsCompatible();
        bool webCamChecked = RuntimeSettings.EnableWebCam;

        chbEnableWebCam.Checked = webCamChecked && isCompatible;
        chbEnableWebCam.Enabled = isCompatible;

        // Only a setting that was on and is now unsupported is written back. A supported or
        // already-off setting leaves RuntimeSettings untouched.
        if (webCamChecked && isCompatible == false)
        {
            RuntimeSettings.EnableWebCam = false;
        }
    }

    /// <summary>
    /// Applies a first-run default for the lock action. When no lock setting has been stored yet
    /// and the system is newer than pre-Vista, locking is enabled on both the check box and
    /// RuntimeSettings. Otherwise, including pre-Vista with no stored value, nothing is changed.
    /// </summary>
    private void EnsureLockSetting()
    {
        if (RuntimeSettings.HasLockSetting == false)
        {
            if (WindowsVersion.IsPreVista() == false)
            {
                checkBoxEnableLock.Checked = true;
                RuntimeSettings.EnableLock = true;
            }
        }
    }

    /// <summary>
    /// Rebuilds the hard drive limit list from RuntimeSettings.HDDList. Each saved limit is matched
    /// by Id against the drives present now, and limits whose drive is not found are skipped. So
    /// after this load the list only shows drives that currently exist.
    /// </summary>
    private void LoadHardDrives()
    {
        listViewHardware.Items.Clear();
        List<HDDLimit> list = RuntimeSettings.HDDList;

        foreach (HDDLimit item in list)
        {
            HardDrive hddInfoForListView = FindHardDriveById(item.Id);

            if (hddInfoForListView != null)
            {
                // The amount passed depends on the limit's mode: the percentage when UsePercentage
                // is set, otherwise the size in MB. For example, a limit with UsePercentage true
                // and Percentage 10 shows 10 as a percentage.
                this.AddHardDriveLimitItem(hddInfoForListView, (item.UsePercentage ? item.Percentage : item.SizeMB), item.UsePercentage, item.Priority, false);
            }
        }

        UpdateHardDriveButtons();
    }

    /// <summary>
    /// Refills the file watch list from RuntimeSettings.FileWatches and restores the global
    /// notification check box first. Null entries in the saved list are skipped, so they never
    /// become rows.
    /// </summary>
    private void LoadFileWatches()
    {
        chbSendFileWatchNotifications.Checked = RuntimeSettings.SendFileWatchNotifications;

        listViewProcesses.Items.Clear();
        List<FileWatch> list = RuntimeSettings.FileWatches;

        foreach (FileWatch item in list)
        {
            if (item == null)
            {
                continue;
            }

            this.AddMonitoringConfigurationItem(item);
        }

        UpdateButtons();
    }

    /// <summary>
    /// Refills the port list from RuntimeSettings.PortList. A null list leaves the view empty but
    /// still updates the port buttons.
    /// </summary>
    private void LoadPortList()
    {
        listViewCertificates.Items.Clear();
        List<PortStatus> list = RuntimeSettings.PortList;

        if (list != null)
        {
            foreach (PortStatus item in list)
            {
                this.AddPortItem(item, false);
            }
        }

        UpdatePortButtons();
    }

    /// <summary>
    /// Returns the first drive whose Id equals the given id using ordinal string equality, or null
    /// when none matches. Drives are enumerated fresh on every call, so LoadHardDrives enumerates
    /// once per saved limit.
    /// </summary>
    private HardDrive FindHardDriveById(string id)
    {
        List<HardDrive> hardDrives = ComputerDetails.GetHardDrives(null);

        foreach (HardDrive hardDrive in hardDrives)
        {
            if (hardDrive.Id == id)
            {
                return hardDrive;
            }
        }

        return null;
    }

    /// <summary>
    /// Checks each service row whose ServiceController.ServiceName equals a saved name, with an
    /// exact case-sensitive match. When the saved array is non-null, rows are only ever set to
    /// checked, never cleared, so rows already checked stay checked. Every row's Tag must be a
    /// ServiceController or the cast throws.
    /// </summary>
    private void LoadServices2()
    {
        // BeginUpdate and EndUpdate suspend repainting while many check states change, so the list
        // redraws once at the end.
        listViewAccounts.BeginUpdate();
        string[] services = RuntimeSettings.Services;
        if (services != null)
        {
            foreach (string service in services)
            {
                foreach (ListViewItem item in listViewAccounts.Items)
                {
                    ServiceController controller = (ServiceController)item.Tag;

                    // The inner loop stops at the first matching row. A duplicate saved name
                    // simply checks the same row again.
                    if (controller.ServiceName == service)
                    {
                        item.Checked = true;
                        break;
                    }
                }
            }
        }
        else
        {
            // A null service array means nothing was saved, so every row is unchecked.
            foreach (ListViewItem item in listViewAccounts.Items)
            {
                item.Checked = false;
            }
        }

        listViewAccounts.EndUpdate();

        UpdateServiceCountLabel();
        // User permissions are reloaded only after the service checks are in place, followed by
        // the check-services button state.
        LoadUserPermissions(true);
        UpdateCheckServicesButtonState();
    }

    /// <summary>
    /// Same pattern as LoadServices2, but for scheduled task rows: a row is checked when its
    /// Task.Path equals a saved path. A null array unchecks all rows, while a non-null array never
    /// unchecks any.
    /// </summary>
    private void LoadScheduledTasks2()
    {
        listViewUsers.BeginUpdate();
        string[] tasks = RuntimeSettings.ScheduledTasks;
        if (tasks != null)
        {
            foreach (string task in tasks)
            {
                foreach (ListViewItem item in listViewUsers.Items)
                {
                    Task t = (Task)item.Tag;

                    if (t.Path == task)
                    {
                        item.Checked = true;
                        break;
                    }
                }
            }
        }
        else
        {
            foreach (ListViewItem item in listViewUsers.Items)
            {
                item.Checked = false;
            }
        }

        listViewUsers.EndUpdate();
        UpdateTaskCountLabel();
    }

    /// <summary>
    /// Restores network interface check marks. A non-empty saved list first unchecks every row and
    /// then checks only rows whose NetworkInterface.Id matches, so the result is exactly the saved
    /// set. A null or empty list instead sets every row to SyncAllNetworkInterfaces, with null
    /// meaning false. For example, an empty list with SyncAll true checks all rows.
    /// </summary>
    private void LoadNetworkInterfaces2()
    {
        listViewMain.BeginUpdate();
        bool? syncAllNetworkInterfaces = RuntimeSettings.SyncAllNetworkInterfaces;
        string[] networkAdapters = RuntimeSettings.NetworkInterfaces;

        if (networkAdapters != null && networkAdapters.IsNullOrEmpty() == false)
        {
            foreach (ListViewItem item in listViewMain.Items)
            {
                item.Checked = false;
            }

            foreach (string networkAdapter in networkAdapters)
            {
                foreach (ListViewItem item in listViewMain.Items)
                {
                    var address = (System.Net.NetworkInformation.NetworkInterface)item.Tag;

                    if (address.Id == networkAdapter)
                    {
                        item.Checked = true;
                        break;
                    }
                }
            }
        }
        else
        {
            foreach (ListViewItem item in listViewMain.Items)
            {
                item.Checked = syncAllNetworkInterfaces ?? false;
            }
        }

        listViewMain.EndUpdate();
        // Header and field states are refreshed after the check marks change, because they depend
        // on which interfaces are checked.
        UpdateNetworkHeaderState();
        UpdateFieldEnabledState();
    }

    /// <summary>
    /// Clears the event log filter view and adds one row per saved filter in stored order, then
    /// refreshes its buttons.
    /// </summary>
    public void LoadEventLogFilters()
    {
        listViewServices.Items.Clear();
        List<EventLogFilter> list = RuntimeSettings.EventLogFilters;

        foreach (EventLogFilter item in list)
        {
            this.AddEventLogFilterItem(item, false);
        }

        UpdateEventLogButtons();
    }

    /// <summary>
    /// Collects each row's Tag as an EventLogFilter in display order and replaces the stored list,
    /// so removed rows drop out and reordering is kept.
    /// </summary>
    public void SaveEventLogFilters()
    {
        List<EventLogFilter> ApplicationsList = new List<EventLogFilter>();
        foreach (ListViewItem item in listViewServices.Items)
        {
            ApplicationsList.Add((EventLogFilter)item.Tag);
        }

        RuntimeSettings.EventLogFilters = ApplicationsList;
    }

    /// <summary>
    /// Refills the hardware parameter list. When simpleLoad is true, a parameter is only shown if
    /// its device and value are found in the current hardware info. When simpleLoad is false, every
    /// saved parameter is shown.
    /// </summary>
    public void LoadHardwareParameters(bool simpleLoad)
    {
        listViewNetwork.Items.Clear();

        List<HardwareParameter> list = RuntimeSettings.HardwareParameters;

        foreach (HardwareParameter item in list)
        {
            bool yesAddItem = true;
            if (simpleLoad)
            {
                yesAddItem = this.IsHardwareParameterAvailable(item);
            }

            if (yesAddItem)
            {
                this.AddHardwareParameterItem(item, false);
            }
        }

        UpdateHardwareButtons();
    }

    /// <summary>
    /// Returns true when some device with the parameter's DeviceIdentifier has a value with its
    /// ValueIdentifier. The search does not stop at the first device with a matching identifier, so
    /// several such devices are all searched. Hardware info is loaded on every call, and null info
    /// means false.
    /// </summary>
    private bool IsHardwareParameterAvailable(HardwareParameter item)
    {
        HardwareInfo hardwareInfo = LoadHardwareInfo();

        if (hardwareInfo == null)
        {
            return false;
        }

        foreach (HardwareDevice device in hardwareInfo.HardwareDevices)
        {
            if (device.Identifier == item.DeviceIdentifier)
            {
                foreach (HardwareValue value in device.Values)
                {
                    if (value.Identifier == item.ValueIdentifier)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Collects each listViewNetwork row's Tag as a HardwareParameter in display order and replaces
    /// the stored list. SaveSettings calls this too.
    /// </summary>
    public void SaveHardwareParameters()
    {
        List<HardwareParameter> HardwareSettingsList = new List<HardwareParameter>();
        foreach (ListViewItem item in listViewNetwork.Items)
        {
            HardwareSettingsList.Add((HardwareParameter)item.Tag);
        }

        RuntimeSettings.HardwareParameters = HardwareSettingsList;
    }

    /// <summary>
    /// Clears the certificate view and adds one row per saved SSL certificate, then refreshes the
    /// SSL control states.
    /// </summary>
    public void LoadSslCertificates()
    {
        listViewUpdates.Items.Clear();
        List<SSLCertificate> list = RuntimeSettings.SSLCertificates;

        foreach (SSLCertificate item in list)
        {
            this.AddSslCertificateItem(item);
        }

        UpdateSslControlStates();
    }

    /// <summary>
    /// Rebuilds the SSL certificate list from the row Tags in display order, replacing the stored
    /// list.
    /// </summary>
    public void SaveSslCertificates()
    {
        List<SSLCertificate> SSLCertificatesList = new List<SSLCertificate>();
        foreach (ListViewItem item in listViewUpdates.Items)
        {
            SSLCertificatesList.Add((SSLCertificate)item.Tag);
        }

        RuntimeSettings.SSLCertificates = SSLCertificatesList;
    }

    /// <summary>
    /// Clears the URL view and adds one row per saved web URL, then refreshes the URL control
    /// states.
    /// </summary>
    public void LoadWebUrls()
    {
        listViewSecurity.Items.Clear();
        List<WebUrl> list = RuntimeSettings.Urls;

        foreach (WebUrl item in list)
        {
            this.AddUrlItem(item);
        }

        UpdateUrlControlStates();
    }

    /// <summary>
    /// Rebuilds the URL list from the row Tags in display order, replacing the stored list.
    /// </summary>
    public void SaveWebUrls()
    {
        List<WebUrl> UrlsList = new List<WebUrl>();
        foreach (ListViewItem item in listViewSecurity.Items)
        {
            UrlsList.Add((WebUrl)item.Tag);
        }

        RuntimeSettings.Urls = UrlsList;
    }

    /// <summary>
    /// Shared handler for control change events. Any change triggers a full SaveSettings rather
    /// than saving just the changed field.
    /// </summary>
    private void HandleSettingChanged(object sender, EventArgs e)
    {
        SaveSettings();
    }

    /// <summary>
    /// Stores the counters gathered from the tree along with the keep-history flag. This pairs with
    /// LoadPerformanceCounters below.
    /// </summary>
    private void SavePerformanceCounters()
    {
        RuntimeSettings.PerformanceCounters = CollectCounters();
        RuntimeSettings.KeepPerformanceCountersHistory = chbKeepPerformanceCountersHistory.Checked;
    }

    /// <summary>
    /// The counter tree is cleared before adding, so repeated loads replace the nodes instead of
    /// duplicating them.
    /// </summary>
    private void LoadPerformanceCounters()
    {
        tvwWebManual_Counters.Nodes.Clear();
        AddPerformanceCounters(RuntimeSettings.PerformanceCounters);
        chbKeepPerformanceCountersHistory.Checked = RuntimeSettings.KeepPerformanceCountersHistory;
    }
}
