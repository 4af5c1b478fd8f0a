using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ELLEDEX.Framework.Utils.Net;
using ELLEDEX.Framework.Utils.UI;
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.Interfaces;
using RalleZa.Types;

/// <summary>
/// The form's state and the helpers its other pieces call: the wait dialog, the service of the
/// agent, the lists saved from their rows, the proxy and the network header check box.
/// </summary>
public sealed partial class MonitorSettingsForm
{
    private bool isLoading2;
    private bool topMostMode;
    private bool settingsChanged;
    private bool _itemsChanged;
    private bool _recursiveEvents = true;
    private bool refreshOnCheck = true;
    private bool usingAccountLogin;
    private RalleZa.Client.ClientPlugin activePlugin;
    private string computerName;
    private List<EventLogSource> eventLogSources;
    private bool hasPrinters;
    private TabPage[] fullTabsPrimary;
    private TabPage[] limitedTabsPrimary;
    private TabPage[] fullTabsSecondary;
    private TabPage[] limitedTabsSecondary;
    private CreditsScroller statusPanel;
    private IIISManager iisManager;
    private TreeCheckBehaviour treeCheckBehaviour;
    private ServiceController[] _allServices;
    private IActiveDirectoryManager _cachedADManager;
    private HardwareInfo _cachedHardwareInfo;
    private Tuple<List<ExchangeMonitoredMailbox>, DateTime> mailboxCache;

    /// <summary>
    /// The link text while changes are allowed, and while a policy blocks them; their texts are not
    /// in the repository, so they give placeholders like the resource texts.
    /// </summary>
    private string AdvancedRestrictedModeText => "#" + nameof(AdvancedRestrictedModeText);

    private string BlockedByPolicyText => "#" + nameof(BlockedByPolicyText);

    private string GetString(string name)
    {
        return MM.PCMonitor.Client.Configuration.RM.GetString(name);
    }

    /// <summary>
    /// A filter text as a file dialog takes it: a hidden string's placeholder is no filter, so it
    /// becomes the description of an all-files filter.
    /// </summary>
    private static string AsFileFilter(string text)
    {
        return text.Split('|').Length % 2 == 0 ? text : text + "|*.*";
    }

    private void ShowWaitDialog(string text)
    {
        loadingForm.SetStatusText(text);
        loadingForm.Show();
        Application.DoEvents();
    }

    private void HideWaitDialog()
    {
        loadingForm.Hide();
    }

    /// <summary>Brings every page's buttons and fields in line with the boxes that switch them.</summary>
    private void UpdateControlStates()
    {
        UpdateHardDriveButtons();
        UpdatePortButtons();
        UpdateEventLogButtons();
        UpdateHardwareButtons();
        UpdateFieldEnabledState();
        UpdatePingControlStates();
        UpdateIisOptions();
        UpdateRemoteControlState();
        UpdateAmazonControls();
        UpdateConditionButtons();
        UpdateRemoveButtonState();
        UpdateButtons();
        UpdateSNMPButtons();
        UpdateWindowsServicesControlsForStateChange();
        textBoxProxyServer.Enabled = numericUpDownProxyPort.Enabled = textBoxProxyUsername.Enabled = secureTextBoxProxyPassword.Enabled = radioButtonCustomProxy.Checked;
        buttonApply.Enabled = !topMostMode && !RuntimeSettings.ServiceIsDisabled();
    }

    private void TrackTabSelection()
    {
        UpdateControlStates();
    }

    private void SetPriorityNotificationOnHyperVReplicationCritical()
    {
        _hyperVCriticalReplicationStateAlertPanel.Enabled = _criticalOnReplicationCheckBox.Checked;
    }

    private void SetPriorityNotificationOnHyperVReplicationWarning()
    {
        _hyperVWarnReplicationStateAlertPanel.Enabled = _warningOnReplicationCheckBox.Checked;
    }

    private void SetPriorityNotificationOnIISWebSiteStop()
    {
        _siteStopPanel.Enabled = checkBoxNotifySiteStop.Checked;
    }

    private void SetPriorityNotificationOnIISAppPoolStop()
    {
        _poolStopPanel.Enabled = checkBoxNotifyPoolStop.Checked;
    }

    #region Agent service

    private static ServiceController GetAgentService()
    {
        return new ServiceController(GlobalBrandConfig.Instance.WindowsServiceName);
    }

    /// <summary>
    /// Shows the agent service's state. Where services cannot be asked (no service manager, as
    /// under Mono), the state shows as unknown.
    /// </summary>
    private void UpdateServiceStatusDisplay()
    {
        try
        {
            using (ServiceController service = GetAgentService())
            {
                labelStatusText.Text = service.Status.ToString();
            }
        }
        catch (Exception)
        {
            labelStatusText.Text = "Unknown";
        }
    }

    private bool IsServiceStopped()
    {
        try
        {
            using (ServiceController service = GetAgentService())
            {
                return service.Status == ServiceControllerStatus.Stopped;
            }
        }
        catch (Exception)
        {
            return true;
        }
    }

    /// <summary>Stops the agent and waits up to 30 seconds for it to stop.</summary>
    private void StopMonitorService()
    {
        try
        {
            using (ServiceController service = GetAgentService())
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, StringLookup.GetString(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        UpdateServiceStatusDisplay();
    }

    /// <summary>The agent reads a new account at its start, so the user may stop it now.</summary>
    private void ConfirmStopService()
    {
        if (!IsServiceStopped() && MessageBox.Show(this, "Stop the agent now, so that it starts again with the new account?", StringLookup.GetString(-1110262080), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            StopMonitorService();
        }
    }

    #endregion

    #region Account and server

    private MonitorClient CreateAccountClient()
    {
        bool customServer = RuntimeSettings.UseCustomServer && !string.IsNullOrWhiteSpace(RuntimeSettings.CustomServerAddress);
        return MonitorClient.CreateClient(RuntimeSettings.AccountUsername, null, useDefaultProxyRadio.Checked, BuildProxySettings(), customServer, RuntimeSettings.CustomServerAddress);
    }

    /// <summary>The server's information on one module, for the module downloader.</summary>
    private ServerModuleInfo GetServerModule(int serverModuleType)
    {
        using (MonitorClient client = CreateAccountClient())
        {
            return client.GetServerModuleInfo(serverModuleType);
        }
    }

    /// <summary>
    /// Asks the server whether the stored account signs in, and shows the answer unless asked to
    /// stay quiet.
    /// </summary>
    private void TestConnection2(bool showResult)
    {
        string message;
        bool valid = false;
        try
        {
            using (MonitorClient client = MonitorClient.CreateClient(RuntimeSettings.AccountUsername, null, useDefaultProxyRadio.Checked, BuildProxySettings(), RuntimeSettings.UseCustomServer && !string.IsNullOrWhiteSpace(RuntimeSettings.CustomServerAddress), RuntimeSettings.CustomServerAddress))
            {
                valid = client.IsPasswordValid(RuntimeSettings.AccountUsername, RuntimeSettings.AccountPassword ?? string.Empty);
            }
            message = valid ? "The server accepts the account." : "The server refuses the account.";
        }
        catch (Exception ex)
        {
            message = ex.Message;
        }
        HideWaitDialog();
        UpdateAccountStatus();
        UpdateServiceStatusDisplay();
        if (showResult)
        {
            MessageBox.Show(this, message, StringLookup.GetString(-1110262080), MessageBoxButtons.OK, valid ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }

    /// <summary>The end of a reset: its wait dialog closes, and the page shows the account gone.</summary>
    private void RefreshAndNotify()
    {
        HideWaitDialog();
        RefreshAccountInfo();
        UpdateServiceStatusDisplay();
        UpdateControlStates();
        MessageBox.Show(this, "The agent's account was reset.", StringLookup.GetString(-1110262080), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void RefreshAccountInfo()
    {
        UpdateAccountStatus();
        ApplyTabVisibility();
    }

    private void RefreshPlugins()
    {
        LoadPluginList();
    }

    private void RefreshMaintenanceInfo()
    {
        dateTimePickerMaintenanceSchedule.SetValue(RuntimeSettings.MaintenanceSchedule);
    }

    private void OpenHomePage()
    {
        try
        {
            Process.Start(CustomerSettings.ACTIVE_CONFIGURATION.WebSite);
        }
        catch
        {
        }
    }

    /// <summary>The setup links open the page that tells how changes are allowed again.</summary>
    private void OnPreventChangesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        OpenHomePage();
    }

    #endregion

    #region Proxy

    private void LoadProxySettings()
    {
        radioButtonCustomProxy.Checked = RuntimeSettings.UseProxyServer;
        useDefaultProxyRadio.Checked = !RuntimeSettings.UseProxyServer && RuntimeSettings.UseDefaultSystemProxySettings;
        radioButtonNoProxy.Checked = !RuntimeSettings.UseProxyServer && !RuntimeSettings.UseDefaultSystemProxySettings;
        textBoxProxyServer.Text = RuntimeSettings.ProxyServerName;
        numericUpDownProxyPort.Value = Math.Max(0, Math.Min(65535, RuntimeSettings.ProxyServerPort));
        textBoxProxyUsername.Text = RuntimeSettings.ProxyServerUsername;
        secureTextBoxProxyPassword.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.ProxyServerPassword);
    }

    private void SaveProxySettings()
    {
        RuntimeSettings.UseProxyServer = radioButtonCustomProxy.Checked;
        RuntimeSettings.UseDefaultSystemProxySettings = useDefaultProxyRadio.Checked;
        RuntimeSettings.ProxyServerName = textBoxProxyServer.Text;
        RuntimeSettings.ProxyServerPort = (int)numericUpDownProxyPort.Value;
        RuntimeSettings.ProxyServerUsername = textBoxProxyUsername.Text;
        RuntimeSettings.ProxyServerPassword = SecureTextBox.GetSecureText(secureTextBoxProxyPassword.SecureText);
        RuntimeSettings.NotifyProxySettingsChanged();
    }

    /// <summary>The proxy the form shows, or null when none is set.</summary>
    private ProxySettings BuildProxySettings()
    {
        if (!radioButtonCustomProxy.Checked || string.IsNullOrWhiteSpace(textBoxProxyServer.Text))
        {
            return null;
        }
        return new ProxySettings { Server = textBoxProxyServer.Text.Trim(), Port = (int)numericUpDownProxyPort.Value, Username = textBoxProxyUsername.Text, Password = SecureTextBox.GetSecureText(secureTextBoxProxyPassword.SecureText) };
    }

    #endregion

    #region Lists saved from their rows

    private void SaveHddLimits()
    {
        RuntimeSettings.HDDList = listViewHardware.Items.Cast<ListViewItem>().Select(item => (HDDLimit)item.Tag).ToList();
    }

    private void SavePortSettings()
    {
        RuntimeSettings.PortList = listViewCertificates.Items.Cast<ListViewItem>().Select(item => (PortStatus)item.Tag).ToList();
    }

    /// <summary>
    /// The services to report (the ticked rows) and, among them, the ones left out of the stop
    /// notifications (unticked on the Windows services page).
    /// </summary>
    private void SaveServiceSelections()
    {
        RuntimeSettings.Services = listViewAccounts.CheckedItems.Cast<ListViewItem>().Select(item => ((ServiceController)item.Tag).ServiceName).ToArray();
        RuntimeSettings.ServicesExcludedFromNotifications = listViewScheduledTasks.Items.Cast<ListViewItem>().Where(item => !item.Checked).Select(item => ((ServiceController)item.Tag).ServiceName).ToArray();
    }

    private void SaveScheduledTasks()
    {
        RuntimeSettings.ScheduledTasks = listViewUsers.CheckedItems.Cast<ListViewItem>().Select(item => ((Task)item.Tag).Path).ToArray();
    }

    /// <summary>
    /// The ticked adapters, and whether all of them are kept in sync (the header's check box).
    /// </summary>
    private void SaveNetworkInterfaces()
    {
        RuntimeSettings.NetworkInterfaces = listViewMain.CheckedItems.Cast<ListViewItem>().Select(item => ((System.Net.NetworkInformation.NetworkInterface)item.Tag).Id).ToArray();
        RuntimeSettings.SyncAllNetworkInterfaces = listViewMain.Columns[0].Tag as bool?;
    }

    private void SaveFileWatches()
    {
        RuntimeSettings.SendFileWatchNotifications = chbSendFileWatchNotifications.Checked;
        RuntimeSettings.FileWatches = listViewProcesses.Items.Cast<ListViewItem>().Select(item => item.Tag as FileWatch).Where(watch => watch != null).ToList();
    }

    private void LoadCounterSettings()
    {
        chkbxCounterConditions.Checked = RuntimeSettings.SendNotificationOnPerformanceCounterConditions;
        counterConditionList.Items.Clear();
        foreach (CounterCondition condition in RuntimeSettings.PerformanceCounterConditions)
        {
            AddCounterConditionItem(condition);
        }
        UpdateConditionButtons();
    }

    private void SaveCounterSettings()
    {
        RuntimeSettings.SendNotificationOnPerformanceCounterConditions = chkbxCounterConditions.Checked;
        RuntimeSettings.PerformanceCounterConditions = counterConditionList.Items.Cast<ListViewItem>().Select(item => (CounterCondition)item.Tag).ToList();
    }

    /// <summary>The counters of the tree: its leaves, under their category and instance.</summary>
    private List<Counter> CollectCounters()
    {
        List<Counter> counters = new List<Counter>();
        foreach (TreeNode category in tvwWebManual_Counters.Nodes)
        {
            foreach (TreeNode instance in category.Nodes)
            {
                counters.AddRange(instance.Nodes.Cast<TreeNode>().Select(node => node.Tag).OfType<Counter>());
            }
        }
        return counters;
    }

    private void UpdateRemoveButtonState()
    {
        buttonRemoveCounterNode.Enabled = tvwWebManual_Counters.SelectedNode != null;
    }

    private void UpdateServiceCountLabel()
    {
        labelServiceCount.Text = listViewAccounts.CheckedItems.Count + " / " + listViewAccounts.Items.Count;
    }

    private void UpdateTaskCountLabel()
    {
        labelTaskCount.Text = listViewUsers.CheckedItems.Count + " / " + listViewUsers.Items.Count;
    }

    /// <summary>The Windows services page lists the ticked services; it follows their ticks.</summary>
    private void LoadUserPermissions(bool refresh)
    {
        LoadMonitoringConfigForWindowsServices(refresh);
    }

    private void UpdateCheckServicesButtonState()
    {
        UpdateWindowsServicesControlsForStateChange();
    }

    private List<ExchangeMonitoredMailbox> ListExchangeMailboxes()
    {
        return GetCachedMailboxes(true);
    }

    #endregion

    #region Network list header

    /// <summary>
    /// The first column's header carries a check box: ticked when every adapter is ticked (all
    /// adapters kept in sync), unticked when none is, and undecided (null) otherwise.
    /// </summary>
    private void UpdateNetworkHeaderState()
    {
        int ticked = listViewMain.CheckedItems.Count;
        listViewMain.Columns[0].Tag = ticked == 0 ? false : ticked == listViewMain.Items.Count ? (bool?)true : null;
        listViewMain.Invalidate();
    }

    private void OnNetworkColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column != 0 || topMostMode)
        {
            return;
        }
        bool tick = !((listViewMain.Columns[0].Tag as bool?) ?? false);
        foreach (ListViewItem item in listViewMain.Items)
        {
            item.Checked = tick;
        }
        listViewMain.Columns[0].Tag = tick;
        listViewMain.Invalidate();
        UpdateSetupPanel();
    }

    private void DrawCheckBoxHeader(object sender, DrawListViewColumnHeaderEventArgs e)
    {
        if (e.ColumnIndex != 0)
        {
            e.DrawDefault = true;
            return;
        }
        e.DrawBackground();
        bool? state = e.Header.Tag as bool?;
        CheckBoxState box = state == true ? CheckBoxState.CheckedNormal : state == false ? CheckBoxState.UncheckedNormal : CheckBoxState.MixedNormal;
        CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 4, e.Bounds.Top + (e.Bounds.Height - 13) / 2), box);
    }

    private void DrawItemDefault(object sender, DrawListViewItemEventArgs e)
    {
        e.DrawDefault = true;
    }

    private void DrawSubItemDefault(object sender, DrawListViewSubItemEventArgs e)
    {
        e.DrawDefault = true;
    }

    #endregion
}
