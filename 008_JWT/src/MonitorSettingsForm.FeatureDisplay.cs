/*
 * Fills the settings form's lists with the machine's network adapters, system services and
 * scheduled tasks. It shows the account host line in one of two group layouts, chosen by whether a
 * stored authentication token can be used, and moves the options behind monitorVMware between
 * RuntimeSettings and their controls. UpdateFeatureListDisplay reads the lists and checkboxes to
 * work out which entries in the age list view are usable, then recolours them. UpdateSetupPanel
 * runs that recompute and marks the settings as changed, except while isLoading2 is set.
 * SaveFeatureDisplaySettings and SaveVMwareSettings write control state back to RuntimeSettings,
 * and both feature passes need each age item's Tag to hold a ComputerFeature value.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Net.NetworkInformation;
using System.Drawing;

using RalleZa.Types;
using RalleZa.Service.Configuration;

public sealed partial class MonitorSettingsForm : Form
{
    /// <summary>
    /// Marks the settings as changed, sets the refresh button and recomputes the feature list, but
    /// only while isLoading2 is false. Code that fills controls can raise that flag so the fill is
    /// neither counted as a user change nor allowed to trigger the full feature recompute.
    /// </summary>
    private void UpdateSetupPanel()
    {
        if (!isLoading2)
        {
            // The settings count as changed until SaveSettings clears the flag.
            settingsChanged = true;
            // The refresh button is usable only outside topMostMode. The state is reapplied on
            // every call, so a change to topMostMode shows up the next time this runs.
            buttonRefresh.Enabled = !topMostMode;
            // Every call builds the whole supported-feature set again, so a change to any list or
            // checkbox it reads is reflected at once.
            UpdateFeatureListDisplay();
        }
    }

    /// <summary>
    /// Loads all the system services.
    /// </summary>
    private void LoadServices()
    {
        // Clearing first means a second call replaces the list instead of appending a duplicate of
        // every service.
        listViewAccounts.Items.Clear();

        // This is the whole service set of the local machine. Each entry also costs one startup
        // type lookup in AddItem, so load time grows with the number of services.
        // Where no service manager answers (Mono has none), there are no services to list.
        try
        {
            // Only NotImplementedException is caught. Any other failure from GetServices
            // propagates to the caller, leaving the list already cleared and _allServices still
            // holding its previous value.
            _allServices = ServiceController.GetServices();
        }
        catch (NotImplementedException)
        {
            // An empty array keeps _allServices non-null, so the loop below simply adds nothing.
            _allServices = new ServiceController[0];
        }

        foreach (var service in _allServices)
        {
            // Resolves to the ServiceController overload, which also fetches the startup type for
            // each service.
            AddItem(service);
        }
    }

    /// <summary>
    /// Fills listViewUsers with the tasks from DataFactory.GetAllTasks. Any exception, whether from
    /// the lookup or from adding an item, is swallowed. The list can then be empty, or hold only
    /// the tasks added before the failure, and no error is shown.
    /// </summary>
    private void LoadScheduledTasks()
    {
        try
        {
            listViewUsers.Items.Clear();

            var allTasks = DataFactory.GetAllTasks();

            // Only the ExistingTasks collection of the result is listed.
            foreach (var task in allTasks.ExistingTasks)
            {
                AddItem(task);
            }
        }
        catch { }
    }

    /// <summary>
    /// Lists every adapter NetworkInterface reports into listViewMain, each one pre-checked.
    /// UpdateFeatureListDisplay treats the network feature as available only while at least one of
    /// these items stays checked.
    /// </summary>
    private void LoadNetworkInterfaces()
    {
        listViewMain.Items.Clear();

        NetworkInterface[] allAdapters = NetworkInterface.GetAllNetworkInterfaces();

        foreach (NetworkInterface nic in allAdapters)
        {
            AddItem(nic);
        }
    }

    private void AddItem(NetworkInterface nic)
    {
        // The first column is an empty string, so the adapter name and description fall into the
        // second and third columns.
        var listItem = new ListViewItem(new[] { string.Empty, nic.Name, nic.Description });
        listViewMain.Items.Add(listItem);
        // Tag holds the adapter object itself, so later code can get the adapter back from a list
        // item.
        listItem.Tag = nic;
        // Starting checked means a freshly loaded list counts as every adapter selected, and the
        // network entry is shown enabled straight away.
        listItem.Checked = true;
    }

    /// <summary>
    /// Items.Add(text, imageIndex) returns the new item, so the description can be appended as the
    /// second column. The item is created unchecked, so the scheduled-task feature stays grey until
    /// the user checks at least one task.
    /// </summary>
    private void AddItem(Task task)
    {
        var listItem = listViewUsers.Items.Add(task.Name, 4);
        listItem.SubItems.Add(task.Description);
        listItem.Tag = task;
    }

    /// <summary>
    /// The columns are the display name (with image index 6), the service name and the startup type
    /// name. The startup type is looked up by ServiceName, not DisplayName. Items start unchecked,
    /// so the services entry in the feature list stays grey until one is checked.
    /// </summary>
    private void AddItem(ServiceController service)
    {
        var listItem = listViewAccounts.Items.Add(service.DisplayName, 6);
        listItem.SubItems.Add(service.ServiceName);
        listItem.SubItems.Add(DataFactory.GetServiceStartupType(service.ServiceName).Name);
        listItem.Tag = service;
    }

    /// <summary>
    /// Picks between two layouts of the advanced account group. With a non-blank stored token, it
    /// shows the host from the registration and hides the custom server radio button and group name
    /// box. A blank token, or a throw while building the registration or reading its email, falls
    /// through to ResetTokenState and ShowAccountLogin.
    /// </summary>
    private void UpdateAccountStatus()
    {
        string authenticationToken = RuntimeSettings.AuthenticationToken;

        if (!string.IsNullOrWhiteSpace(authenticationToken))
        {
            ResetAccountState();

            // Default host text, which stays in place when the registration has no contact email.
            PageHostTextBox.Text = Resources.HostSameAsAccount;

            try
            {
                // A throw here or in GetContactEmail skips the return and lands in the empty
                // catch, so a token that cannot be used is handled the same way as having no
                // token.
                var registration = new ClientRegistration(authenticationToken, null);

                if (!string.IsNullOrWhiteSpace(registration.GetContactEmail()))
                {
                    // Worked case: if GetContactEmail returns X, the text becomes
                    // Resources.CustomHost, then X, then Resources.ClosingParenthesis.
                    PageHostTextBox.Text = Resources.CustomHost + registration.GetContactEmail() + Resources.ClosingParenthesis;
                }

                // The Contains checks make each removal a no-op when the control is already gone,
                // so repeated calls leave the group unchanged.
                if (GroupBox_AdvancedAccountSettings.Controls.Contains(RadioButton_UseCustomServerForMonitorInstall))
                    GroupBox_AdvancedAccountSettings.Controls.Remove(RadioButton_UseCustomServerForMonitorInstall);

                if (GroupBox_AdvancedAccountSettings.Controls.Contains(groupNameTextBox))
                    GroupBox_AdvancedAccountSettings.Controls.Remove(groupNameTextBox);

                // Height 93 is the collapsed layout. ShowAccountLogin restores 116, which is 23
                // more, when it puts the two controls back.
                GroupBox_AdvancedAccountSettings.Size = new System.Drawing.Size(661, 93);
                // Returning skips the reset and login display below, which run only when no usable
                // token was found.
                return;
            }
            catch { }
        }

        // The stored account username is passed in, and ShowAccountLogin uses it as the account
        // name in the host text.
        ResetTokenState();
        ShowAccountLogin(RuntimeSettings.AccountUsername);
    }

    /// <summary>
    /// Does nothing unless RuntimeSettings.AuthenticationToken is blank when called. The host text
    /// names the account only when both the customService argument and the stored password are
    /// non-blank. Otherwise the default host text set below remains.
    /// </summary>
    private void ShowAccountLogin(string customService)
    {
        if (string.IsNullOrWhiteSpace(RuntimeSettings.AuthenticationToken))
        {
            string accountPassword = RuntimeSettings.AccountPassword;
            string groupName = RuntimeSettings.GroupName;

            bool useCustomAddress = RuntimeSettings.UseCustomServer;
            string customAddress = RuntimeSettings.CustomServerAddress;

            PageHostTextBox.Text = Resources.HostSameAsAccount;
            // The radio button follows the stored flag even when the stored address is blank.
            RadioButton_UseCustomServerForMonitorInstall.Checked = useCustomAddress;

            if (!string.IsNullOrWhiteSpace(customService) && !string.IsNullOrWhiteSpace(accountPassword))
            {
                // Worked case: with name X, a password, the custom server flag on and address Y,
                // the text is CustomHost + Y + ClosingParenthesisComma + At + X + SingleQuote.
                // With the flag off or the address blank, it is MyAccount + X + SingleQuote.
                if (useCustomAddress && !string.IsNullOrWhiteSpace(customAddress))
                {
                    PageHostTextBox.Text = Resources.CustomHost + customAddress + Resources.ClosingParenthesisComma +
                        Resources.At + customService + Resources.SingleQuote;
                }
                else
                {
                    PageHostTextBox.Text = Resources.MyAccount + customService + Resources.SingleQuote;
                }
            }

            // Each Add goes through Contains, so the controls are not added twice on repeated
            // calls or when UpdateAccountStatus never removed them.
            if (!GroupBox_AdvancedAccountSettings.Controls.Contains(RadioButton_UseCustomServerForMonitorInstall))
                GroupBox_AdvancedAccountSettings.Controls.Add(RadioButton_UseCustomServerForMonitorInstall);

            if (!GroupBox_AdvancedAccountSettings.Controls.Contains(groupNameTextBox))
                GroupBox_AdvancedAccountSettings.Controls.Add(groupNameTextBox);

            // Expanded height, leaving room for the two controls added back above.
            GroupBox_AdvancedAccountSettings.Size = new System.Drawing.Size(661, 116);
        }
    }

    #region VMware
    /// <summary>
    /// Loads the VMware settings.
    /// </summary>
    private void LoadVMwareSettings()
    {
        // The stored flag sets the checkbox and also decides the layout. When it is false, the
        // checkbox is disabled and TabPage_VMware is removed, and nothing here adds the tab back.
        // Because the checkbox is disabled, the user cannot turn the option on from this form.
        bool isVMwareServicePresent = RuntimeSettings.MonitorVMware;
        monitorVMware.Checked = isVMwareServicePresent;
        if (!isVMwareServicePresent)
        {
            monitorVMware.Enabled = false;
            mainTabControl.TabPages.Remove(TabPage_VMware);
        }

        // The text fields are filled even when the option is off, so a later save writes them back
        // unchanged.
        TextBox_VMwareServer.Text = RuntimeSettings.VMwareServerName;
        TextBox_VMwareServerLogin.Text = RuntimeSettings.VMwareServerUsername;
        // The stored password goes into the box through SecureTextBox.SetSecureString.
        // SaveVMwareSettings reverses this with GetSecureText.
        TextBox_VMwareServerPassword.SecureText = RalleZa.Configuration.SecureTextBox.SetSecureString(RuntimeSettings.VMwareServerPassword);

        CheckBox_EnableLiveViewForVMware.Checked = RuntimeSettings.VMwareEnableLiveView;

        // Must run after monitorVMware.Checked is set, because it reads that checkbox to decide
        // whether to enable and fill the two notification checkboxes.
        UpdateVMwareNotificationOptions();
    }

    /// <summary>
    /// Saves the VMware settings.
    /// </summary>
    private void SaveVMwareSettings()
    {
        // Main checkbox
        RuntimeSettings.MonitorVMware = monitorVMware.Checked;

        // Text boxes
        string leftTrimmedString = TextBox_VMwareServer.Text;
        // Empty or whitespace-only text is stored as it is; anything else is trimmed at both ends.
        // For example, "  srv  " is saved as "srv" while "   " stays "   ".
        if (!string.IsNullOrWhiteSpace(leftTrimmedString))
        {
            leftTrimmedString = leftTrimmedString.Trim();
        }
        RuntimeSettings.VMwareServerName = leftTrimmedString;
        // The login is stored untrimmed, unlike the server name.
        RuntimeSettings.VMwareServerUsername = TextBox_VMwareServerLogin.Text;
        RuntimeSettings.VMwareServerPassword = RalleZa.Configuration.SecureTextBox.GetSecureText(TextBox_VMwareServerPassword.SecureText);

        // Checkboxes
        RuntimeSettings.SendNotificationOnVMwareAlerts = storageCraftFailedNotifyCheckBox.Checked;
        // Both notification flags come from the checkboxes that UpdateVMwareNotificationOptions
        // manages. When monitorVMware is unchecked those boxes were cleared, so both flags are
        // saved as false.
        RuntimeSettings.SendNotificationOnVMwareWarnings = storageCraftSuccessNotifyCheckBox.Checked;

        RuntimeSettings.VMwareEnableLiveView = CheckBox_EnableLiveViewForVMware.Checked;
    }

    /// <summary>
    /// Ties the two notification checkboxes to monitorVMware. When it is checked, they are enabled
    /// and reloaded from RuntimeSettings, which discards unsaved ticks. When it is unchecked, they
    /// are disabled and cleared. Example: with the stored alert flag true, unchecking and then
    /// rechecking monitorVMware before saving leaves the alert box checked again.
    /// </summary>
    private void UpdateVMwareNotificationOptions()
    {
        if (monitorVMware.Checked)
        {
            storageCraftFailedNotifyCheckBox.Enabled = true;
            storageCraftSuccessNotifyCheckBox.Enabled = true;

            storageCraftFailedNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnVMwareAlerts;
            storageCraftSuccessNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnVMwareWarnings;
        }
        else
        {
            storageCraftFailedNotifyCheckBox.Enabled = false;
            storageCraftSuccessNotifyCheckBox.Enabled = false;

            storageCraftFailedNotifyCheckBox.Checked = false;
            storageCraftSuccessNotifyCheckBox.Checked = false;
        }
    }
    #endregion

    /// <summary>
    /// Works out which features this machine can support from the current form state, then greys
    /// the unsupported ones in age and sets their status text. It only changes colour
    /// and text. The checked state that SaveFeatureDisplaySettings stores is left alone.
    /// </summary>
    private void UpdateFeatureListDisplay()
    {
        // A new instance on each call, so nothing carries over from the previous recompute.
        RalleZa.Types.ComputerSupportedFeatures supportedFeatures = new RalleZa.Types.ComputerSupportedFeatures();

        // Features with no dependencies
        supportedFeatures.CPU = true;
        // Features set to true unconditionally are always drawn in the enabled colour, whatever
        // the form state.
        supportedFeatures.Memory = true;
        supportedFeatures.ExternalIP = true;
        supportedFeatures.LocalIPAddresses = true;

        // Ping depends on its checkbox alone.
        supportedFeatures.Ping = checkBoxMonitorPing.Checked;

        supportedFeatures.Assets = true;
        supportedFeatures.Notes = true;
        supportedFeatures.HardwareDetails = true;

        // Only checked adapters count, so unchecking every adapter in listViewMain greys the
        // network entry even though adapters are still listed.
        supportedFeatures.NetworkInterfaces = listViewMain.CheckedItems.Count > 0;
        // Ports need only some item in listViewCertificates, checked or not. Ping responses need
        // both their checkbox and at least one item in listViewPorts, so either one alone leaves
        // that entry grey.
        supportedFeatures.Ports = listViewCertificates.Items.Count > 0;
        supportedFeatures.PingResponse = checkBoxSendNotificationOnDevicesPingResponses.Checked && listViewPorts.Items.Count > 0;

        // Hard disks
        supportedFeatures.HardDisks = true;

        // Printers
        supportedFeatures.Printers = hasPrinters;

        // Services
        supportedFeatures.Services = listViewAccounts.CheckedItems.Count > 0;

        // Processes
        supportedFeatures.Processes = true;

        // Certificates
        supportedFeatures.SSLCertificates = listViewUpdates.Items.Count > 0;

        // Web sites
        supportedFeatures.WebSites = listViewSecurity.Items.Count > 0;

        // Tasks
        supportedFeatures.ScheduledTasks = listViewUsers.CheckedItems.Count > 0;

        // Performance counters
        supportedFeatures.PerformanceCounters = tvwWebManual_Counters.Nodes.Count > 0;

        // Users
        supportedFeatures.Users = true;

        // Event log
        supportedFeatures.EventLog = true;

        // Terminal
        supportedFeatures.Terminal = true;

        // PowerShell
        supportedFeatures.PowerShell = PowerShell.IsInstalled();

        // Remote scripts execution
        supportedFeatures.ScriptExecution = true;

        // Remote control
        supportedFeatures.RemoteDesktop = CreateModuleDownloader().IsModuleInstalled(ServerModuleType.RemoteControlAgent, true, false);

        // These follow their monitor checkboxes directly, so an entry turns grey as soon as its
        // checkbox is cleared, whatever RuntimeSettings holds.
        supportedFeatures.ActiveDirectory = _enableMonitorAD.Checked;
        supportedFeatures.Exchange = chkbxExchangeMonitor.Checked;
        supportedFeatures.HyperV = _monitorHyperVCheckbox.Checked;
        supportedFeatures.IIS = checkBoxMonitorIis.Checked;
        supportedFeatures.SCOM = _monitorSCOMCheckBox.Checked;
        supportedFeatures.SQLServer = monitorSqlServer.Checked;
        // Server backup depends on the operating system type rather than on any checkbox.
        supportedFeatures.WindowsServerBackup = DataFactory.IsServerOperatingSystem();
        supportedFeatures.VMware = monitorVMware.Checked;
        supportedFeatures.XenServer = checkBoxXenServer.Checked;
        supportedFeatures.AmazonCloud = checkBoxAmazon.Checked;
        supportedFeatures.AzureCloud = checkBoxAzure.Checked;
        supportedFeatures.SNMP = _monitorSNMPCheckBox.Checked;
        supportedFeatures.ERA = eraMonitorCheckBox.Checked;
        supportedFeatures.StorageCraft = storageCraftMonitorCheckBox.Checked;
        supportedFeatures.WSUS = wsusMonitorCheckBox.Checked;

        // These three are always available.
        supportedFeatures.WindowsUpdates = true;
        supportedFeatures.InstalledApplications = true;
        supportedFeatures.PCMonitorVersion = true;

        supportedFeatures.Security = true;
        // Each session or power action follows its own enable checkbox, while WakeUp is always
        // true.
        supportedFeatures.Login = checkBoxEnableLogin.Checked;
        supportedFeatures.Lock = checkBoxEnableLock.Checked;
        supportedFeatures.Logoff = checkBoxEnableLogoff.Checked;
        supportedFeatures.Restart = checkBoxEnableRestart.Checked;
        supportedFeatures.ShutDown = checkBoxEnableShutDown.Checked;
        supportedFeatures.PowerOff = checkBoxEnablePowerOff.Checked;
        supportedFeatures.Suspend = checkBoxEnableSuspend.Checked;
        supportedFeatures.Hibernate = checkBoxEnableHibernate.Checked;
        supportedFeatures.WakeUp = true;

        supportedFeatures.LiveScreen = checkBoxEnableLiveScreen.Checked;
        supportedFeatures.WebCam = chbEnableWebCam.Checked;

        supportedFeatures.UserChat = checkBoxEnableUserChat.Checked;

        // A stored flag rather than a capability. It is combined with RemoteDesktop only in the
        // RemoteControl case below.
        supportedFeatures.RemoteControlDisabled = RuntimeSettings.RemoteControlDisabled;

        // System colours rather than fixed ones, so enabled and greyed entries follow the current
        // system colour scheme.
        Color featureEnabled = Color.FromKnownColor(KnownColor.WindowText);
        Color featureDisabled = Color.FromKnownColor(KnownColor.GrayText);

        // Each item's Tag must be a boxed ComputerFeature. A null Tag throws
        // NullReferenceException on the unbox below, and any other type throws
        // InvalidCastException. Items whose feature has no case, such as MaintenanceMode, keep
        // their colour and text.
        foreach (ListViewItem item in age.Items)
        {
            switch ((ComputerFeature)item.Tag)
            {
                // Some cases set only ForeColor and keep the item's existing text. Others also
                // switch item.Text between Enabled and Disabled strings from Monitor.Codes, so the
                // text shows status only for those.
                case ComputerFeature.CPU:
                    item.ForeColor = supportedFeatures.CPU ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Memory:
                    item.ForeColor = supportedFeatures.Memory ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.IPAddress:
                    item.ForeColor = supportedFeatures.ExternalIP ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.LocalIPAddresses:
                    item.ForeColor = supportedFeatures.LocalIPAddresses ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Ping:
                    item.ForeColor = supportedFeatures.Ping ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Ping ? Monitor.Codes.Labeled_Ping_Status_Enabled : Monitor.Codes.Labeled_Ping_Status_Disabled;
                    break;
                case ComputerFeature.Asset:
                    item.ForeColor = supportedFeatures.Assets ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Note:
                    item.ForeColor = supportedFeatures.Notes ? featureEnabled : featureDisabled;
                    // Notes is set to true above, so this case always yields the enabled colour
                    // and the Enabled text.
                    item.Text = supportedFeatures.Notes ? Monitor.Codes.Labeled_Notes_Status_Enabled : Monitor.Codes.Labeled_Notes_Status_Disabled;
                    break;
                case ComputerFeature.Hardware:
                    item.ForeColor = supportedFeatures.HardwareDetails ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Network:
                    item.ForeColor = supportedFeatures.NetworkInterfaces ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.NetworkInterfaces ? Monitor.Codes.Labeled_NetworkInterfaces_Status_Enabled : Monitor.Codes.Labeled_NetworkInterfaces_Status_Disabled;
                    break;
                case ComputerFeature.PortMonitors:
                    item.ForeColor = supportedFeatures.Ports ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Ports ? Monitor.Codes.Labeled_Ports_Status_Enabled : Monitor.Codes.Labeled_Ports_Status_Disabled;
                    break;
                case ComputerFeature.PingPanels:
                    item.ForeColor = supportedFeatures.PingResponse ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.PingResponse ? Monitor.Codes.Labeled_PingPanels_Status_Enabled : Monitor.Codes.Labeled_PingPanels_Status_Disabled;
                    break;
                case ComputerFeature.HardDrive:
                    item.ForeColor = supportedFeatures.HardDisks ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Printer:
                    // Uses the hasPrinters field as it stands at this call; no printer lookup is
                    // made here.
                    item.ForeColor = supportedFeatures.Printers ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Printers ? Monitor.Codes.Labeled_Printers_Status_Enabled : Monitor.Codes.Labeled_Printers_Status_Disabled;
                    break;
                case ComputerFeature.Service:
                    item.ForeColor = supportedFeatures.Services ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Services ? Monitor.Codes.Labeled_Services_Status_Enabled : Monitor.Codes.Labeled_Services_Status_Disabled;
                    break;
                case ComputerFeature.Process:
                    item.ForeColor = supportedFeatures.Processes ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Certificate:
                    item.ForeColor = supportedFeatures.SSLCertificates ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.SSLCertificates ? Monitor.Codes.Labeled_Certificates_Status_Enabled : Monitor.Codes.Labeled_Certificates_Status_Disabled;
                    break;
                case ComputerFeature.WebSite:
                    item.ForeColor = supportedFeatures.WebSites ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.WebSites ? Monitor.Codes.Labeled_WebSites_Status_Enabled : Monitor.Codes.Labeled_WebSites_Status_Disabled;
                    break;
                case ComputerFeature.Task:
                    item.ForeColor = supportedFeatures.ScheduledTasks ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.ScheduledTasks ? Monitor.Codes.Labeled_Tasks_Status_Enabled : Monitor.Codes.Labeled_Tasks_Status_Disabled;
                    break;
                case ComputerFeature.PerformanceCounter:
                    item.ForeColor = supportedFeatures.PerformanceCounters ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.PerformanceCounters ? Monitor.Codes.Labeled_PerformanceCounters_Status_Enabled : Monitor.Codes.Labeled_PerformanceCounters_Status_Disabled;
                    break;
                case ComputerFeature.User:
                    item.ForeColor = supportedFeatures.Users ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Chat:
                    item.ForeColor = supportedFeatures.UserChat ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.UserChat ? Monitor.Codes.Labeled_UserChats_Status_Enabled : Monitor.Codes.Labeled_UserChats_Status_Disabled;
                    break;
                case ComputerFeature.EventLog:
                    item.ForeColor = supportedFeatures.EventLog ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.RemoteCommandPrompt:
                    item.ForeColor = supportedFeatures.Terminal ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.RemotePowerShell:
                    // Depends on PowerShell.IsInstalled, which runs again on every recompute.
                    item.ForeColor = supportedFeatures.PowerShell ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.PowerShell ? Monitor.Codes.Labeled_PowerShell_Status_Enabled : Monitor.Codes.Labeled_PowerShell_Status_Disabled;
                    break;
                case ComputerFeature.Script:
                    item.ForeColor = supportedFeatures.ScriptExecution ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.ActiveDirectory:
                    item.ForeColor = supportedFeatures.ActiveDirectory ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.ActiveDirectory ? Monitor.Codes.Labeled_ActiveDirectory_Status_Enabled : Monitor.Codes.Labeled_ActiveDirectory_Status_Disabled;
                    break;
                case ComputerFeature.Exchange:
                    item.ForeColor = supportedFeatures.Exchange ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Exchange ? Monitor.Codes.Labeled_Exchange_Status_Enabled : Monitor.Codes.Labeled_Exchange_Status_Disabled;
                    break;
                case ComputerFeature.HyperV:
                    item.ForeColor = supportedFeatures.HyperV ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.HyperV ? Monitor.Codes.Labeled_HyperV_Status_Enabled : Monitor.Codes.Labeled_HyperV_Status_Disabled;
                    break;
                case ComputerFeature.IIS:
                    item.ForeColor = supportedFeatures.IIS ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.IIS ? Monitor.Codes.Labeled_IIS_Status_Enabled : Monitor.Codes.Labeled_IIS_Status_Disabled;
                    break;
                case ComputerFeature.SCOM:
                    item.ForeColor = supportedFeatures.SCOM ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.SCOM ? Monitor.Codes.Labeled_SCOM_Status_Enabled : Monitor.Codes.Labeled_SCOM_Status_Disabled;
                    break;
                case ComputerFeature.SQLServer:
                    item.ForeColor = supportedFeatures.SQLServer ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.SQLServer ? Monitor.Codes.Labeled_SQLServer_Status_Enabled : Monitor.Codes.Labeled_SQLServer_Status_Disabled;
                    break;
                case ComputerFeature.ServerBackup:
                    // Enabled only on a server operating system, with the matching text, whatever
                    // the form's checkboxes say.
                    item.ForeColor = supportedFeatures.WindowsServerBackup ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.WindowsServerBackup ? Monitor.Codes.Labeled_ServerBackup_Status_Enabled : Monitor.Codes.Labeled_ServerBackup_Status_Disabled;
                    break;
                case ComputerFeature.VMware:
                    item.ForeColor = supportedFeatures.VMware ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.VMware ? Monitor.Codes.Labeled_VMware_Status_Enabled : Monitor.Codes.Labeled_VMware_Status_Disabled;
                    break;
                case ComputerFeature.Xenserver:
                    item.ForeColor = supportedFeatures.XenServer ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.XenServer ? Monitor.Codes.Labeled_XenServer_Status_Enabled : Monitor.Codes.Labeled_XenServer_Status_Disabled;
                    break;
                case ComputerFeature.AmazonCloud:
                    item.ForeColor = supportedFeatures.AmazonCloud ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.AmazonCloud ? Monitor.Codes.Labeled_AmazonCloud_Status_Enabled : Monitor.Codes.Labeled_AmazonCloud_Status_Disabled;
                    break;
                case ComputerFeature.AzureCloud:
                    item.ForeColor = supportedFeatures.AzureCloud ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.AzureCloud ? Monitor.Codes.Labeled_AzureCloud_Status_Enabled : Monitor.Codes.Labeled_AzureCloud_Status_Disabled;
                    break;
                case ComputerFeature.SNMP:
                    item.ForeColor = supportedFeatures.SNMP ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.SNMP ? Monitor.Codes.Labeled_SNMP_Status_Enabled : Monitor.Codes.Labeled_SNMP_Status_Disabled;
                    break;
                case ComputerFeature.ERA:
                    item.ForeColor = supportedFeatures.ERA ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.ERA ? Monitor.Codes.Labeled_ERA_Status_Enabled : Monitor.Codes.Labeled_ERA_Status_Disabled;
                    break;
                case ComputerFeature.StorageCraft:
                    item.ForeColor = supportedFeatures.StorageCraft ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.StorageCraft ? Monitor.Codes.Labeled_StorageCraft_Status_Enabled : Monitor.Codes.Labeled_StorageCraft_Status_Disabled;
                    break;
                case ComputerFeature.Wsus:
                    item.ForeColor = supportedFeatures.WSUS ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.WSUS ? Monitor.Codes.Labeled_WSUS_Status_Enabled : Monitor.Codes.Labeled_WSUS_Status_Disabled;
                    break;
                case ComputerFeature.WindowsUpdates:
                    item.ForeColor = supportedFeatures.WindowsUpdates ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.InstalledApplications:
                    item.ForeColor = supportedFeatures.InstalledApplications ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.PCMonitorVersion:
                    item.ForeColor = supportedFeatures.PCMonitorVersion ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.Security:
                    item.ForeColor = supportedFeatures.Security ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Security ? Monitor.Codes.Labeled_Security_Status_Enabled : Monitor.Codes.Labeled_Security_Status_Disabled;
                    break;
                case ComputerFeature.Login:
                    item.ForeColor = supportedFeatures.Login ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Login ? Monitor.Codes.Labeled_Login_Status_Enabled : Monitor.Codes.Labeled_Login_Status_Disabled;
                    break;
                case ComputerFeature.Lock:
                    item.ForeColor = supportedFeatures.Lock ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Lock ? Monitor.Codes.Labeled_Lock_Status_Enabled : Monitor.Codes.Labeled_Lock_Status_Disabled;
                    break;
                case ComputerFeature.LogOff:
                    item.ForeColor = supportedFeatures.Logoff ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Logoff ? Monitor.Codes.Labeled_Logoff_Status_Enabled : Monitor.Codes.Labeled_Logoff_Status_Disabled;
                    break;
                case ComputerFeature.Restart:
                    item.ForeColor = supportedFeatures.Restart ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Restart ? Monitor.Codes.Labeled_Restart_Status_Enabled : Monitor.Codes.Labeled_Restart_Status_Disabled;
                    break;
                case ComputerFeature.ShutDown:
                    item.ForeColor = supportedFeatures.ShutDown ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.ShutDown ? Monitor.Codes.Labeled_ShutDown_Status_Enabled : Monitor.Codes.Labeled_ShutDown_Status_Disabled;
                    break;
                case ComputerFeature.PowerOff:
                    item.ForeColor = supportedFeatures.PowerOff ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.PowerOff ? Monitor.Codes.Labeled_PowerOff_Status_Enabled : Monitor.Codes.Labeled_PowerOff_Status_Disabled;
                    break;
                case ComputerFeature.Suspend:
                    item.ForeColor = supportedFeatures.Suspend ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Suspend ? Monitor.Codes.Labeled_Suspend_Status_Enabled : Monitor.Codes.Labeled_Suspend_Status_Disabled;
                    break;
                case ComputerFeature.Hibernate:
                    item.ForeColor = supportedFeatures.Hibernate ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.Hibernate ? Monitor.Codes.Labeled_Hibernate_Status_Enabled : Monitor.Codes.Labeled_Hibernate_Status_Disabled;
                    break;
                case ComputerFeature.WakeUp:
                    item.ForeColor = supportedFeatures.WakeUp ? featureEnabled : featureDisabled;
                    break;
                case ComputerFeature.LiveView:
                    item.ForeColor = supportedFeatures.LiveScreen ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.LiveScreen ? Monitor.Codes.Labeled_LiveView_Status_Enabled : Monitor.Codes.Labeled_LiveView_Status_Disabled;
                    break;
                case ComputerFeature.WebCam:
                    item.ForeColor = supportedFeatures.WebCam ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.WebCam ? Monitor.Codes.Labeled_WebCam_Status_Enabled : Monitor.Codes.Labeled_WebCam_Status_Disabled;
                    break;
                case ComputerFeature.RemoteControl:
                    // Three outcomes. If the module is missing, the entry is grey with the Unknown
                    // text. If the module is present but RemoteControlDisabled is set, it is grey
                    // with the Disabled text. If the module is present and not disabled, it gets
                    // the enabled colour and the Enabled text.
                    item.ForeColor = supportedFeatures.RemoteDesktop && !supportedFeatures.RemoteControlDisabled ? featureEnabled : featureDisabled;
                    item.Text = supportedFeatures.RemoteDesktop ? (!supportedFeatures.RemoteControlDisabled ? Monitor.Codes.Labeled_RemoteDesktop_Status_Enabled : Monitor.Codes.Labeled_RemoteDesktop_Status_Disabled) : Monitor.Codes.Labeled_RemoteDesktop_Status_Unknown;
                    break;
            }
        }
    }

    /// <summary>
    /// Saves the enabled and disabled modules.
    /// </summary>
    private void SaveFeatureDisplaySettings()
    {
        // Copies each item's check state into its Display setting. Only Checked is read, so a
        // greyed entry that is still checked is saved as displayed. If two items carry the same
        // feature, the later item's state wins. The unbox rule for Tag is the same as in
        // UpdateFeatureListDisplay.
        foreach (ListViewItem item in age.Items)
        {
            switch ((ComputerFeature)item.Tag)
            {
                case ComputerFeature.CPU:
                    RuntimeSettings.DisplayCPU = item.Checked;
                    break;
                case ComputerFeature.Memory:
                    RuntimeSettings.DisplayMemory = item.Checked;
                    break;
                case ComputerFeature.IPAddress:
                    RuntimeSettings.DisplayIPAddress = item.Checked;
                    break;
                case ComputerFeature.LocalIPAddresses:
                    RuntimeSettings.DisplayLocalIPAddresses = item.Checked;
                    break;
                case ComputerFeature.Ping:
                    RuntimeSettings.DisplayPing = item.Checked;
                    break;
                case ComputerFeature.Asset:
                    RuntimeSettings.DisplayAssets = item.Checked;
                    break;
                case ComputerFeature.Note:
                    RuntimeSettings.DisplayNotes = item.Checked;
                    break;
                case ComputerFeature.Hardware:
                    RuntimeSettings.DisplayHardwareInformation = item.Checked;
                    break;
                case ComputerFeature.Network:
                    RuntimeSettings.DisplayNetwork = item.Checked;
                    break;
                case ComputerFeature.PortMonitors:
                    RuntimeSettings.DisplayPorts = item.Checked;
                    break;
                case ComputerFeature.PingPanels:
                    RuntimeSettings.DisplayPingResponses = item.Checked;
                    break;
                case ComputerFeature.HardDrive:
                    RuntimeSettings.DisplayHardDisks = item.Checked;
                    break;
                case ComputerFeature.Printer:
                    RuntimeSettings.DisplayPrinters = item.Checked;
                    break;
                case ComputerFeature.Service:
                    RuntimeSettings.DisplayServices = item.Checked;
                    break;
                case ComputerFeature.Process:
                    RuntimeSettings.DisplayProcesses = item.Checked;
                    break;
                case ComputerFeature.Certificate:
                    RuntimeSettings.DisplayCertificates = item.Checked;
                    break;
                case ComputerFeature.WebSite:
                    RuntimeSettings.DisplayWebSites = item.Checked;
                    break;
                case ComputerFeature.Task:
                    RuntimeSettings.DisplayScheduledTasks = item.Checked;
                    break;
                case ComputerFeature.PerformanceCounter:
                    RuntimeSettings.DisplayPerformanceCounters = item.Checked;
                    break;
                case ComputerFeature.User:
                    RuntimeSettings.DisplayUsers = item.Checked;
                    break;
                case ComputerFeature.Chat:
                    RuntimeSettings.DisplayUserChats = item.Checked;
                    break;
                case ComputerFeature.EventLog:
                    RuntimeSettings.DisplayEventLog = item.Checked;
                    break;
                case ComputerFeature.RemoteCommandPrompt:
                    // The setting names do not always match the enum names. RemoteCommandPrompt
                    // maps to DisplayTerminal, and LiveView and RemoteControl further down map to
                    // DisplayLiveScreen and DisplayRemoteDesktop.
                    RuntimeSettings.DisplayTerminal = item.Checked;
                    break;
                case ComputerFeature.RemotePowerShell:
                    RuntimeSettings.DisplayPowerShell = item.Checked;
                    break;
                case ComputerFeature.Script:
                    RuntimeSettings.DisplayScripts = item.Checked;
                    break;
                case ComputerFeature.ActiveDirectory:
                    RuntimeSettings.DisplayActiveDirectory = item.Checked;
                    break;
                case ComputerFeature.Exchange:
                    RuntimeSettings.DisplayExchange = item.Checked;
                    break;
                case ComputerFeature.HyperV:
                    RuntimeSettings.DisplayHyperV = item.Checked;
                    break;
                case ComputerFeature.IIS:
                    RuntimeSettings.DisplayIIS = item.Checked;
                    break;
                case ComputerFeature.SCOM:
                    RuntimeSettings.DisplaySCOM = item.Checked;
                    break;
                case ComputerFeature.ERA:
                    RuntimeSettings.DisplayERA = item.Checked;
                    break;
                case ComputerFeature.StorageCraft:
                    RuntimeSettings.DisplayStorageCraft = item.Checked;
                    break;
                case ComputerFeature.Wsus:
                    RuntimeSettings.DisplayWSUS = item.Checked;
                    break;
                case ComputerFeature.SQLServer:
                    RuntimeSettings.DisplaySqlServer = item.Checked;
                    break;
                case ComputerFeature.ServerBackup:
                    RuntimeSettings.DisplayWindowsServerBackup = item.Checked;
                    break;
                case ComputerFeature.VMware:
                    RuntimeSettings.DisplayVMware = item.Checked;
                    break;
                case ComputerFeature.Xenserver:
                    RuntimeSettings.DisplayXenServer = item.Checked;
                    break;
                case ComputerFeature.AmazonCloud:
                    RuntimeSettings.DisplayAmazon = item.Checked;
                    break;
                case ComputerFeature.AzureCloud:
                    RuntimeSettings.DisplayAzure = item.Checked;
                    break;
                case ComputerFeature.SNMP:
                    RuntimeSettings.DisplaySNMP = item.Checked;
                    break;
                case ComputerFeature.WindowsUpdates:
                    RuntimeSettings.DisplayWindowsUpdates = item.Checked;
                    break;
                case ComputerFeature.InstalledApplications:
                    RuntimeSettings.DisplayInstalledApplications = item.Checked;
                    break;
                case ComputerFeature.PCMonitorVersion:
                    RuntimeSettings.DisplayPCMonitorVersion = item.Checked;
                    break;
                case ComputerFeature.Security:
                    RuntimeSettings.DisplaySecurity = item.Checked;
                    break;
                case ComputerFeature.Login:
                    RuntimeSettings.DisplayLogin = item.Checked;
                    break;
                case ComputerFeature.Lock:
                    RuntimeSettings.DisplayLock = item.Checked;
                    break;
                case ComputerFeature.LogOff:
                    RuntimeSettings.DisplayLogoff = item.Checked;
                    break;
                case ComputerFeature.Restart:
                    RuntimeSettings.DisplayRestart = item.Checked;
                    break;
                case ComputerFeature.ShutDown:
                    RuntimeSettings.DisplayShutDown = item.Checked;
                    break;
                case ComputerFeature.PowerOff:
                    RuntimeSettings.DisplayPowerOff = item.Checked;
                    break;
                case ComputerFeature.Suspend:
                    RuntimeSettings.DisplaySuspend = item.Checked;
                    break;
                case ComputerFeature.Hibernate:
                    RuntimeSettings.DisplayHibernate = item.Checked;
                    break;
                case ComputerFeature.WakeUp:
                    RuntimeSettings.DisplayWakeUp = item.Checked;
                    break;
                case ComputerFeature.LiveView:
                    RuntimeSettings.DisplayLiveScreen = item.Checked;
                    break;
                case ComputerFeature.WebCam:
                    RuntimeSettings.DisplayWebCam = item.Checked;
                    break;
                case ComputerFeature.MaintenanceMode:
                    // MaintenanceMode is saved here even though UpdateFeatureListDisplay never
                    // recolours it, so its entry keeps whatever colour and text it was given when
                    // added.
                    RuntimeSettings.DisplayMaintenanceMode = item.Checked;
                    break;
                case ComputerFeature.RemoteControl:
                    RuntimeSettings.DisplayRemoteDesktop = item.Checked;
                    break;
            }
        }
    }
}
