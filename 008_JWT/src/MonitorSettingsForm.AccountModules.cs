/*
 * Keeps the module and account panels of the settings form in step with RuntimeSettings. Load
 * methods copy stored values into controls, Save methods copy them back, and checkbox handlers
 * enable dependent controls and then call UpdateSetupPanel. Turning on a monitored module goes
 * through EnsureModuleInstalled, which builds a ModuleDownloader, asks whether the module is
 * present and offers a download through ProgressForm. A false result from that check unchecks the
 * box. The account handlers run the connect and reset dialogs, store either a token or a username
 * and password, clear the other set, and refresh status afterwards.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Security;
using System.Windows.Forms;
using Google.Protobuf;
using RalleZa.Configuration;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.ERA;
using RalleZa.Types;
using RalleZa.Types.ActiveDirectory.Extensions;

public sealed partial class MonitorSettingsForm : Form
{
  #region Notification Priorities

  /// <summary>
  /// Each handler in this region ties a priority selector's Enabled state to its own checkbox, so a
  /// priority can be edited only while its notification is on, and then refreshes the setup panel.
  /// </summary>
  void OnEraFailedNotifyChanged(object sender, EventArgs e)
  {
    this.eraFailedPriority.Enabled = this.eraFailedNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  void OnEraSuccessNotifyChanged(object sender, EventArgs e)
  {
    this.eraSuccessPriority.Enabled = this.eraSuccessNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  void OnLoginProviderFailedChanged(object sender, EventArgs e)
  {
    this.loginProviderFailedPriority.Enabled = this.loginProviderFailedNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  void OnLoginProviderSuccessChanged(object sender, EventArgs e)
  {
    this.loginProviderSuccessPriority.Enabled = this.loginProviderSuccessNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  void OnStorageCraftFailedNotifyChanged(object sender, EventArgs e)
  {
    this.storageCraftFailedNotifyPriority.Enabled = this.storageCraftFailedNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  void OnStorageCraftSuccessNotifyChanged(object sender, EventArgs e)
  {
    this.storageCraftSuccessNotifyPriority.Enabled = this.storageCraftSuccessNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  void OnLoginProviderMonitorChanged(object sender, EventArgs e)
  {
    this.loginProviderPriority.Enabled = this.loginProviderMonitorCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  #endregion

  #region Special Folders

  /// <summary>
  /// Probes six special folders, each in its own try block, so an exception from one GetFolderPath
  /// or ProbeFolder call does not stop the remaining folders; caught exceptions are discarded.
  /// </summary>
  static void ProbeSpecialFolders()
  {
    try
    {
      ProbeFolder(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory));
    }
    catch
    {
    }
    try
    {
      ProbeFolder(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu));
    }
    catch
    {
    }
    try
    {
      ProbeFolder(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
    }
    catch
    {
    }
    try
    {
      ProbeFolder(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
    }
    catch
    {
    }
    try
    {
      ProbeFolder(Environment.GetFolderPath(Environment.SpecialFolder.Programs));
    }
    catch
    {
    }
    try
    {
      ProbeFolder(Environment.GetFolderPath(Environment.SpecialFolder.StartMenu));
    }
    catch
    {
    }
  }
  static void ProbeFolder(string path)
  {
  }
  #endregion

  #region ERA

  /// <summary>
  /// Copies the ERA values from RuntimeSettings into the tab's controls. When monitoring is off,
  /// the tab page is removed from mainTabControl; the Contains check keeps a repeated call from
  /// removing it twice. This method never adds the page back.
  /// </summary>
  void LoadEraSettings()
  {
    var isEnabled = RuntimeSettings.MonitorERA;
    if(!isEnabled && this.mainTabControl.TabPages.Contains(this.eraTabPage))
    {
      this.mainTabControl.TabPages.Remove(this.eraTabPage);
    }
    this.eraMonitorCheckBox.Checked = isEnabled;
    this.eraServerTextBox.Text = RuntimeSettings.ERAServerName;
    this.eraWindowsAuthCheckBox.Checked = RuntimeSettings.ERAWindowsAuthentication;
    this.eraDomainTextBox.Text = RuntimeSettings.ERADomain;
    this.eraUsernameTextBox.Text = RuntimeSettings.ERAUsername;
    // The stored password is turned into the box's SecureText with SetSecureString;
    // SaveEraSettings turns it back with GetSecureText.
    this.eraPasswordTextBox.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.ERAPassword);
    this.eraPortInput.Value = RuntimeSettings.ERAPort;
    this.eraThreatNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnERAClientThreat;
  }
  /// <summary>
  /// Mirrors LoadEraSettings, writing every ERA control back to RuntimeSettings; it does not touch
  /// the tab page.
  /// </summary>
  void SaveEraSettings()
  {
    RuntimeSettings.MonitorERA = this.eraMonitorCheckBox.Checked;
    RuntimeSettings.ERAServerName = this.eraServerTextBox.Text;
    RuntimeSettings.ERAWindowsAuthentication = this.eraWindowsAuthCheckBox.Checked;
    RuntimeSettings.ERADomain = this.eraDomainTextBox.Text;
    RuntimeSettings.ERAUsername = this.eraUsernameTextBox.Text;
    RuntimeSettings.ERAPassword = SecureTextBox.GetSecureText(this.eraPasswordTextBox.SecureText);
    // If Value is a decimal, Convert.ToInt32 rounds half to even, so 8080.5 is stored as 8080.
    RuntimeSettings.ERAPort = Convert.ToInt32(this.eraPortInput.Value);
    RuntimeSettings.SendNotificationOnERAClientThreat = this.eraThreatNotifyCheckBox.Checked;
  }
  void OnEraWindowsAuthChanged(object sender, EventArgs e)
  {
    // The domain box is editable only with Windows authentication, which matches OnEraTestClicked:
    // only in that mode is the domain joined to the username.
    this.eraDomainTextBox.Enabled = this.eraWindowsAuthCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  void OnEraMonitorChanged(object sender, EventArgs e)
  {
    var isChecked = this.eraMonitorCheckBox.Checked;
    // The install check runs only when the box becomes checked and isLoading2 is not set, so
    // loading saved settings never prompts. Unchecking skips the check entirely.
    if(isChecked && !this.isLoading2)
    {
      var checkInstalled = this.EnsureModuleInstalled(ServerModuleType.ERA, Resources.Language.form_modules_install_error_loading, null);
      if(!checkInstalled)
      {
        // The return keeps this call from showing the ERA group for a module that is not
        // installed.
        this.eraMonitorCheckBox.Checked = false;
        return;
      }
    }
    this.eraGroupBox.Visible = isChecked;
    this.eraThreatNotifyCheckBox.Enabled = isChecked;
    // Turning monitoring off also clears threat notification, so saving after an uncheck stores
    // both as off.
    if(!isChecked)
      this.eraThreatNotifyCheckBox.Checked = false;
    this.UpdateSetupPanel();
  }
  /// <summary>
  /// Tests the connection with the values currently in the controls, not the saved settings, by
  /// building an ERAManager and calling GetOverview. Every exit path hides the wait dialog before
  /// its message box appears.
  /// </summary>
  void OnEraTestClicked(object sender, EventArgs e)
  {
    var checkInstalled = this.EnsureModuleInstalled(ServerModuleType.ERA, Resources.Language.form_modules_install_error_loading, null);
    if(checkInstalled == false)
      return;
    //
    this.ShowWaitDialog(Resources.Language.form_loading_wsus_groups_retrieve);
    try
    {
      var useWindowsAuthentication = this.eraWindowsAuthCheckBox.Checked;
      // With Windows authentication, the username sent is the domain text, a separator from
      // StringLookup and the username text joined together; otherwise it is the username text
      // alone.
      var username = useWindowsAuthentication
                       ? this.eraDomainTextBox.Text + StringLookup.GetString(-1110255433) + this.eraUsernameTextBox.Text
                       : this.eraUsernameTextBox.Text;
      //
      var era = new ERAManager(this.eraServerTextBox.Text, username, SecureTextBox.GetSecureText(this.eraPasswordTextBox.SecureText), Convert.ToInt32(this.eraPortInput.Value), useWindowsAuthentication);
      var overview = era.GetOverview();
      // An error result is turned into an exception so the general catch shows it. A blank
      // ErrorMessage is replaced by a general failure text.
      if(overview.IsError == true)
      {
        if(String.IsNullOrWhiteSpace(overview.ErrorMessage) == true)
        {
          throw new Exception(Resources.Language.form_modules_era_test_fail_general_message);
        }
        throw new Exception(overview.ErrorMessage);
      }
      this.HideWaitDialog();
      MessageBox.Show(Resources.Language.form_modules_era_test_success, StringLookup.GetString(-1110298998), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    catch(ERAMissingAPIException)
    {
      // ERAMissingAPIException is caught before Exception so that it gets its own message and
      // title.
      this.HideWaitDialog();
      MessageBox.Show(Resources.Language.form_modules_era_test_fail_missing_api_message, Resources.Language.ercm_error_header_title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
    catch(Exception ex)
    {
      this.HideWaitDialog();
      MessageBox.Show(ex.Message, StringLookup.GetString(-1110298998), MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }
  }
  void OnEraThreatChanged(object sender, EventArgs e)
  {
    this.eraThreatPriority.Enabled = this.eraThreatNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  #endregion

  #region Remote Control

  /// <summary>
  /// Handles checkBoxHideWindow, which gates the remote-control group. The handler does nothing
  /// while loadingForm is visible or isLoading2 is set. When the box is checked, it may first ask
  /// to clear remoteControlResetCheckBox. It then needs DataFactory.IsRCV2Supported and
  /// EnsureModuleInstalled to succeed; any failure unchecks the box.
  /// </summary>
  void OnRemoteControlChanged(object sender, EventArgs e)
  {
    if(this.loadingForm.Visible || this.isLoading2)
      return;
    if(this.checkBoxHideWindow.Checked)
    {
      if(this.remoteControlResetCheckBox.Checked)
      {
        // Answering anything but Yes returns at once, which leaves both boxes as they are and
        // skips UpdateRemoteControlState.
        if(MessageBox.Show(StringLookup.GetString(-1110299290), StringLookup.GetString(-1110262080), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
          return;
        this.remoteControlResetCheckBox.Checked = false;
        this.UpdateSetupPanel();
      }
      try
      {
        // An unsupported host unchecks the box without any message. Exceptions from either check
        // are shown to the user and also uncheck the box.
        if(!DataFactory.IsRCV2Supported())
        {
          this.checkBoxHideWindow.Checked = false;
          return;
        }
        if(!this.EnsureModuleInstalled(ServerModuleType.RemoteControlAgent, StringLookup.GetString(-1110299236), null))
        {
          this.checkBoxHideWindow.Checked = false;
          return;
        }
        this.UpdateSetupPanel();
      }
      catch(Exception ex)
      {
        this.checkBoxHideWindow.Checked = false;
        MessageBox.Show(ex.Message, StringLookup.GetString(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Stop);
      }
      finally
      {
        // Runs for every path in the checked branch, including the early returns;
        // EnsureModuleInstalled also hides the dialog itself.
        this.HideWaitDialog();
      }
    }
    else
    {
      this.UpdateSetupPanel();
      this.HideWaitDialog();
    }
    // Reached only when none of the early returns above was taken.
    this.UpdateRemoteControlState();
  }
  /// <summary>
  /// The remote-control group is shown only while checkBoxHideWindow is checked. Both option radios
  /// are enabled only when remoteControlOptionCheckBox is fully Checked; an Indeterminate state
  /// counts as off.
  /// </summary>
  void UpdateRemoteControlState()
  {
    var isChecked = this.checkBoxHideWindow.Checked;
    this.remoteControlGroupBox.Visible = isChecked;
    var optionsEnabled = this.remoteControlOptionCheckBox.CheckState == CheckState.Checked;
    this.remoteControlOptionOneRadio.Enabled = this.remoteControlOptionTwoRadio.Enabled = optionsEnabled;
  }
  void OnRemoteControlOptionChanged(object sender, EventArgs e)
  {
    this.UpdateRemoteControlState();
    this.UpdateSetupPanel();
  }
  #endregion

  #region Common

  /// <summary>
  /// Builds the downloader from the form's current proxy choice rather than the saved settings, so
  /// install checks use what the user has entered. Version lookups are cached for 12 hours and the
  /// installed-module list for 5 seconds, and the module-state cache is ignored.
  /// </summary>
  private ModuleDownloader CreateModuleDownloader()
  {
    var moduleDownloaderConfiguration = new ModuleDownloaderConfiguration()
    {
      ProxySettings = this.BuildProxySettings(),
      UseDefaultProxy = this.useDefaultProxyRadio.Checked,
      OnDemandServerModuleVersionCache = TimeSpan.FromHours(12),
      GetServerModuleVersionOnDemand = true,
      GetServerModuleInfoFunc = this.GetServerModule,
      GetInstalledServerModules = RuntimeSettings.GetInstalledServerModules,
      SetInstalledServerModules = RuntimeSettings.SetInstalledServerModules,
      InstalledServerModulesCache = TimeSpan.FromSeconds(5),
      ServerModuleConfigurations = LegacyModuleChecks.GetServerModuleConfigurations(),
      IgnoreServerModuleStateCache = true,
    };
    return new ModuleDownloader(moduleDownloaderConfiguration);
  }

  #region Module Install Check

  /// <summary>
  /// Returns true if module is able to be enabled
  /// </summary>
  private bool EnsureModuleInstalled(ServerModuleType module, string waitMessage, string missingComponentDescription)
  {
    // The wait dialog stays up for the whole check; the finally block hides it on every path,
    // including the early returns and exceptions.
    this.ShowWaitDialog(waitMessage);
    try
    {
      var server = this.CreateModuleDownloader();
      // The default display name puts module.Name into a resource pattern. The five module types
      // tested below get a dedicated resource name instead.
      var moduleName = string.Format(CultureInfo.CurrentCulture, Resources.Language.common_form_text_module, module.Name);
      if(module.Equals(ServerModuleType.ERA))
      {
        moduleName = Resources.Language.form_modules_category_eset;
      }
      else if(module.Equals(ServerModuleType.LoginProvider))
      {
        moduleName = Resources.Language.common_form_word_mm360_id;
      }
      else if(module.Equals(ServerModuleType.RemoteControlAgent))
      {
        moduleName = Resources.Language.common_form_word_mm360_remote;
      }
      else if(module.Equals(ServerModuleType.StorageCraft))
      {
        moduleName = Resources.Language.form_modules_category_storagecraft;
      }
      else if(module.Equals(ServerModuleType.WSUS))
      {
        moduleName = Resources.Language.form_modules_category_microsoft_update_services;
      }

      // An installed module returns true at once, with no prompt.
      var moduleInstalled = server.IsModuleInstalled(module, true, false);
      if(moduleInstalled == true)
      {
        // Module is installed.
        return true;
      }
      // For RemoteControlAgent only, a module the downloader reports as unavailable also counts as
      // success, so enabling goes on without an install.
      if(module == ServerModuleType.RemoteControlAgent)
      {
        if(server.IsModuleAvailable(ServerModuleType.RemoteControlAgent, null) == false)
        {
          //Don't need to do anything if the remote agent is not available.
          return true;
        }
      }
      // missingComponentDescription is added on a new line only when it is not blank. Every caller
      // shown passes null, so only the base message appears.
      var message = moduleName + Resources.Language.form_modules_install_program_notfound;
      if(!string.IsNullOrWhiteSpace(missingComponentDescription))
      {
        message = message + Environment.NewLine + missingComponentDescription;
      }
      var messageResult = MessageBox.Show(message, Resources.Language.form_modules_install_notfound_header_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      // Any answer other than Yes returns false, and callers react by unchecking their monitor
      // box.
      if(messageResult != DialogResult.Yes)
      {
        // Don't show dialog to user to install
        return false;
      }
      //File not found--ask to go get it
      using (ProgressForm progressForm = new ProgressForm(module, server, true))
      {
        // The dialog's result is not used. Instead, installation is checked again afterwards, so a
        // cancelled or failed download yields false.
        progressForm.ShowDialog();
      }
      return server.IsModuleInstalled(module, true, false);
    }
    catch(Exception ex)
    {
      // Any exception is shown in a plain message box and treated as not installed.
      MessageBox.Show(ex.Message);
      return false;
    }
    finally
    {
      this.HideWaitDialog();
    }
  }
  #endregion

  /// <summary>
  /// Refreshes the setup panel on every KeyDown this handler receives.
  /// </summary>
  void OnSettingsKeyDown(object sender, KeyEventArgs e)
  {
    this.UpdateSetupPanel();
  }
  #endregion

  #region StorageCraft

  /// <summary>
  /// Follows the same pattern as LoadEraSettings: it removes storageCraftTabPage when monitoring is
  /// off. It then loads three notification flags, their priorities through SetPriority, and the
  /// licence threshold.
  /// </summary>
  void LoadStorageCraftSettings()
  {
    var storageCraftEnabled = RuntimeSettings.MonitorStorageCraft;
    if(!storageCraftEnabled && this.mainTabControl.TabPages.Contains(this.storageCraftTabPage))
    {
      this.mainTabControl.TabPages.Remove(this.storageCraftTabPage);
    }
    this.storageCraftMonitorCheckBox.Checked = storageCraftEnabled;
    //
    this.storageCraftFailedBackupsCheckBox.Checked = RuntimeSettings.SendNotificationOnStorageCraftFailedBackups;
    this.storageCraftSuccessBackupsCheckBox.Checked = RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups;
    this.storageCraftLicenseCheckBox.Checked = RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration;
    //
    this.storageCraftFailedBackupPriority.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups);
    this.storageCraftSuccessBackupPriority.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups);
    this.storageCraftLicensePriority.SetPriority(RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration);
    this.storageCraftLicenseDaysInput.Value = RuntimeSettings.StorageCraftLicenseExpirationThreshold;
  }
  /// <summary>
  /// Writes the same values back. Priorities are read with GetPriority, and the threshold passes
  /// through Convert.ToInt32 like the ERA port.
  /// </summary>
  void SaveStorageCraftSettings()
  {
    RuntimeSettings.MonitorStorageCraft = this.storageCraftMonitorCheckBox.Checked;
    //
    RuntimeSettings.SendNotificationOnStorageCraftFailedBackups = this.storageCraftFailedBackupsCheckBox.Checked;
    RuntimeSettings.SendNotificationOnStorageCraftSuccessfulBackups = this.storageCraftSuccessBackupsCheckBox.Checked;
    RuntimeSettings.SendNotificationOnStorageCraftLicenseExpiration = this.storageCraftLicenseCheckBox.Checked;
    //
    RuntimeSettings.PrioritySendNotificationOnStorageCraftFailedBackups = this.storageCraftFailedBackupPriority.GetPriority();
    RuntimeSettings.PrioritySendNotificationOnStorageCraftSuccessfulBackups = this.storageCraftSuccessBackupPriority.GetPriority();
    RuntimeSettings.PrioritySendNotificationOnStorageCraftLicenseExpiration = this.storageCraftLicensePriority.GetPriority();
    RuntimeSettings.StorageCraftLicenseExpirationThreshold = Convert.ToInt32(this.storageCraftLicenseDaysInput.Value);
  }
  /// <summary>
  /// Uses the same install gate as OnEraMonitorChanged. Turning monitoring off clears and disables
  /// all three notification boxes, so saving then stores every one of them as off.
  /// </summary>
  void OnStorageCraftMonitorChanged(object sender, EventArgs e)
  {
    var isChecked = storageCraftMonitorCheckBox.Checked;
    if(isChecked && !this.isLoading2)
    {
      var checkInstalled = this.EnsureModuleInstalled(ServerModuleType.StorageCraft, Resources.Language.form_modules_install_error_loading, null);
      if(!checkInstalled)
      {
        this.storageCraftMonitorCheckBox.Checked = false;
        return;
      }
    }
    if(!isChecked)
    {
      this.storageCraftFailedBackupsCheckBox.Checked = false;
      this.storageCraftSuccessBackupsCheckBox.Checked = false;
      this.storageCraftLicenseCheckBox.Checked = false;
    }
    this.storageCraftFailedBackupsCheckBox.Enabled = isChecked;
    this.storageCraftSuccessBackupsCheckBox.Enabled = isChecked;
    this.storageCraftLicenseCheckBox.Enabled = isChecked;
    //
    this.UpdateSetupPanel();
  }
  void OnStorageCraftFailedChanged(object sender, EventArgs e)
  {
    this.storageCraftFailedBackupPriority.Enabled = this.storageCraftFailedBackupsCheckBox.Checked;
    //
    this.UpdateSetupPanel();
  }
  void OnStorageCraftSuccessChanged(object sender, EventArgs e)
  {
    this.storageCraftSuccessBackupPriority.Enabled = this.storageCraftSuccessBackupsCheckBox.Checked;
    //
    this.UpdateSetupPanel();
  }
  /// <summary>
  /// The licence checkbox controls both its priority selector and the days threshold input.
  /// </summary>
  void OnStorageCraftLicenseChanged(object sender, EventArgs e)
  {
    var isChecked = storageCraftLicenseCheckBox.Checked;
    this.storageCraftLicensePriority.Enabled = isChecked;
    this.storageCraftLicenseDaysInput.Enabled = isChecked;
    //
    this.UpdateSetupPanel();
  }
  #endregion

  #region Server Address

  /// <summary>
  /// Returns RuntimeSettings.CustomServerAddress lower-cased, with up to two prefixes and one
  /// further text removed, then trimmed. A null or blank address gives an empty string. Replace
  /// removes every occurrence of a text, not only a leading one.
  /// </summary>
  string GetCleanServerAddress()
  {
    var address = RuntimeSettings.CustomServerAddress;
    if(string.IsNullOrWhiteSpace(address))
      return string.Empty;
    // Lowering the case first lets the ordinal, case-sensitive Replace and Contains calls match
    // regardless of the stored casing, as long as the looked-up texts are themselves lower-case.
    address = address.ToLowerInvariant();
    if(address.StartsWith(StringLookup.GetString(-1110299398), StringComparison.InvariantCultureIgnoreCase))
    {
      address = address.Replace(StringLookup.GetString(-1110299398), string.Empty);
    }
    if(address.StartsWith(StringLookup.GetString(-1110299442), StringComparison.InvariantCultureIgnoreCase))
    {
      address = address.Replace(StringLookup.GetString(-1110299442), string.Empty);
    }
    if(address.Contains(StringLookup.GetString(-1110263964)))
    {
      address = address.Replace(StringLookup.GetString(-1110263964), string.Empty);
    }
    return address.Trim();
  }
  #endregion

  #region WSUS

  /// <summary>
  /// Unlike the ERA and StorageCraft loaders, this one never removes a tab page.
  /// </summary>
  void LoadWsusSettings()
  {
    var wsusEnabled = RuntimeSettings.MonitorWSUS;
    this.wsusMonitorCheckBox.Checked = wsusEnabled;
    this.wsusDownstreamCheckBox.Checked = RuntimeSettings.WSUSIncludeDownstreamComputers;
    this.wsusNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnWSUSSynchronization;
    this.wsusSyncPriority.SetPriority(RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization);
  }
  void SaveWsusSettings()
  {
    RuntimeSettings.MonitorWSUS = this.wsusMonitorCheckBox.Checked;
    RuntimeSettings.WSUSIncludeDownstreamComputers = this.wsusDownstreamCheckBox.Checked;
    RuntimeSettings.SendNotificationOnWSUSSynchronization = this.wsusNotifyCheckBox.Checked;
    RuntimeSettings.PrioritySendNotificationOnWSUSSynchronization = this.wsusSyncPriority.GetPriority();
  }
  void OnWsusMonitorChanged(object sender, EventArgs e)
  {
    var isChecked = this.wsusMonitorCheckBox.Checked;
    if(isChecked && !this.isLoading2)
    {
      var checkInstalled = this.EnsureModuleInstalled(ServerModuleType.WSUS, Resources.Language.form_modules_install_error_loading, null);
      if(!checkInstalled)
      {
        // A failed install check hides the group box here as well as unchecking the box.
        this.wsusMonitorCheckBox.Checked = false;
        this.wsusGroupBox.Visible = false;
        return;
      }
    }
    //
    if(!isChecked)
      this.wsusNotifyCheckBox.Checked = false;
    // Turning monitoring off clears the sync notification before disabling it, so saving stores it
    // as off.
    this.wsusNotifyCheckBox.Enabled = isChecked;
    this.wsusGroupBox.Visible = isChecked;
    //
    this.UpdateSetupPanel();
  }
  void OnWsusNotifyChanged(object sender, EventArgs e)
  {
    this.wsusSyncPriority.Enabled = this.wsusNotifyCheckBox.Checked;
    this.UpdateSetupPanel();
  }
  #endregion

  #region Account

  /// <summary>
  /// Runs TestConnection2 with true between showing and hiding the wait dialog.
  /// </summary>
  void OnRefreshClicked(object sender, EventArgs e)
  {
    this.ShowWaitDialog(StringLookup.GetString(-1110260891));
    this.TestConnection2(true);
    this.HideWaitDialog();
  }
  void OnConnectClicked(object sender, EventArgs e)
  {
    this.ShowConnectDialog();
  }
  /// <summary>
  /// ServerConnectDialog can lead three ways. Token authentication clears the account credentials.
  /// Group selection needs GroupPickerForm to return a non-blank JWT and full name, which become
  /// the token and group name. Otherwise AccountConnectDialog confirms the account, and then
  /// username, password, server and group name are stored while the token is cleared.
  /// </summary>
  void ShowConnectDialog()
  {
    var connected = false;
    using(var connectDialog = new ServerConnectDialog(this.useDefaultProxyRadio.Checked, this.BuildProxySettings()))
    {
      // Cancelling returns before anything changes, so status is not refreshed.
      if(connectDialog.ShowDialog() != DialogResult.OK)
        return;
      if(connectDialog.IsTokenAuthentication())
      {
        this.ResetAccountState();
        connected = true;
      }
      else if(connectDialog.RequiresGroupSelection())
      {
        using(var groupPicker = new GroupPickerForm(connectDialog.GetUsername(), connectDialog.GetPassword(), this.useDefaultProxyRadio.Checked, this.BuildProxySettings(), connectDialog.IsCustomServer(), connectDialog.GetServerAddress()))
        {
          // All three conditions must hold. An OK with a blank JWT or name leaves settings
          // untouched and connected false.
          if(groupPicker.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(groupPicker.GetJwt()) && !string.IsNullOrWhiteSpace(groupPicker.GetFullName()))
          {
            this.ResetAccountState();
            RuntimeSettings.AuthenticationToken = groupPicker.GetJwt();
            RuntimeSettings.GroupName = groupPicker.GetFullName();
            connected = true;
          }
        }
      }
      else
      {
        using(var accountDialog = new AccountConnectDialog(connectDialog.GetUsername(), connectDialog.GetPassword(), this.useDefaultProxyRadio.Checked, this.BuildProxySettings(), connectDialog.IsCustomServer(), connectDialog.GetServerAddress()))
        {
          if(accountDialog.ShowDialog() == DialogResult.OK)
          {
            // The token is cleared before the account credentials are written, so only one login
            // method stays stored.
            this.ResetTokenState();
            RuntimeSettings.AccountUsername = connectDialog.GetUsername();
            RuntimeSettings.AccountPassword = SecureTextBox.GetSecureText(connectDialog.GetPassword());
            RuntimeSettings.UseCustomServer = connectDialog.IsCustomServer();
            RuntimeSettings.CustomServerAddress = connectDialog.GetServerAddress();
            // A blank group name falls back to a looked-up default text.
            RuntimeSettings.GroupName = string.IsNullOrWhiteSpace(accountDialog.GetGroupName()) ? StringLookup.GetString(-1110275524) : accountDialog.GetGroupName();
            this.groupNameTextBox.Text = RuntimeSettings.GroupName;
            connected = true;
          }
        }
      }
    }
    // Status and control states are refreshed after any finished dialog, even when nothing
    // connected. Tab visibility, the success message and ConfirmStopService follow only a
    // connection.
    this.UpdateAccountStatus();
    this.UpdateControlStates();
    if(connected)
    {
      this.ApplyTabVisibility();
      MessageBox.Show(this, StringLookup.GetString(-1110299427), StringLookup.GetString(-1110262080), MessageBoxButtons.OK, MessageBoxIcon.Information);
      this.ConfirmStopService();
    }
  }
  void OnResetClicked(object sender, EventArgs e)
  {
    // No is the default button, so pressing Enter does not start a reset.
    if(MessageBox.Show(this, StringLookup.GetString(-1110299902), StringLookup.GetString(-1110262080), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
      return;
    using(var authenticationForm = new AuthenticationForm(this.useDefaultProxyRadio.Checked, this.BuildProxySettings()))
    {
      var result = authenticationForm.ShowDialog(this);
      if(result == DialogResult.Cancel)
        return;
      // Abort wipes credentials locally, disables AD auto-deployment and stops the service if it
      // is running, without contacting the server. Any result other than Cancel or Abort runs
      // RunAccountSetup.
      if(result == DialogResult.Abort)
      {
        this.ClearAllCredentials();
        this.DisableActiveDirectoryAutoDeployment();
        if(!this.IsServiceStopped())
        {
          this.StopMonitorService();
        }
      }
      else
      {
        this.RunAccountSetup(authenticationForm.GetUsername(), authenticationForm.GetPassword(), authenticationForm.GetServerAddress(), authenticationForm.IsAuthenticated());
      }
    }
  }
  /// <summary>
  /// Unregisters the computer through MonitorClient only when isAuthenticated is false, then clears
  /// the backup install state. Errors from that step are swallowed. The finally block always clears
  /// credentials and disables auto-deployment, so the local reset happens even if unregistering
  /// fails.
  /// </summary>
  void RunAccountSetup(string username, SecureString password, string serverAddress, bool isAuthenticated)
  {
    try
    {
      this.ShowWaitDialog(StringLookup.GetString(-1110299784));
      try
      {
        try
        {
          if(!isAuthenticated)
          {
            // The client uses a custom server whenever serverAddress is not blank.
            using(var client = MonitorClient.CreateClient(username, password, this.useDefaultProxyRadio.Checked, this.BuildProxySettings(), !string.IsNullOrWhiteSpace(serverAddress), serverAddress))
            {
              client.UnregisterComputer();
              this.ClearObveniaBackupInstallState();
            }
          }
        }
        catch
        {
        }
      }
      finally
      {
        this.ClearAllCredentials();
        this.DisableActiveDirectoryAutoDeployment();
      }
      if(!this.IsServiceStopped())
      {
        this.StopMonitorService();
      }
    }
    catch(Exception ex)
    {
      this.HideWaitDialog();
      MessageBox.Show(this, StringLookup.GetString(-1110299735) + Environment.NewLine + Environment.NewLine + ex.Message, StringLookup.GetString(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Stop);
      return;
    }
    // On success, RefreshAndNotify runs once, about 5000 ms later, on the UI thread.
    RunAfterDelay(5000, this.RefreshAndNotify);
  }
  /// <summary>
  /// Runs action once after delay milliseconds, using a WinForms timer that ticks on the UI thread.
  /// The tick stops and disposes the timer before calling the action, so the action fires only
  /// once. Timer.Interval rejects values below 1, so delay must be positive.
  /// </summary>
  static void RunAfterDelay(int delay, Action action)
  {
    var timer = new System.Windows.Forms.Timer();
    timer.Tick += (sender, e) =>
    {
      timer.Stop();
      timer.Dispose();
      action();
    };
    timer.Interval = delay;
    timer.Start();
  }
  /// <summary>
  /// ResetTokenState and ResetAccountState are opposites. Each clears the stored credentials of the
  /// other login method and sets usingAccountLogin to match the method kept.
  /// </summary>
  void ResetTokenState()
  {
    this.usingAccountLogin = false;
    RuntimeSettings.AuthenticationToken = string.Empty;
  }
  void ResetAccountState()
  {
    this.usingAccountLogin = true;
    RuntimeSettings.AccountUsername = string.Empty;
    RuntimeSettings.AccountPassword = string.Empty;
    RuntimeSettings.UseCustomServer = false;
    RuntimeSettings.CustomServerAddress = string.Empty;
  }
  /// <summary>
  /// Clears both credential sets and the custom server, then calls
  /// RuntimeSettings.ChangeComputerIdentifier.
  /// </summary>
  void ClearAllCredentials()
  {
    RuntimeSettings.AuthenticationToken = string.Empty;
    RuntimeSettings.AccountUsername = string.Empty;
    RuntimeSettings.AccountPassword = string.Empty;
    RuntimeSettings.UseCustomServer = false;
    RuntimeSettings.CustomServerAddress = string.Empty;
    RuntimeSettings.ChangeComputerIdentifier();
  }
  /// <summary>
  /// Reads the stored discovery bytes into settings, turns auto-deployment off, and writes them
  /// back with protobuf's ToByteArray. Any exception leaves the stored bytes unchanged.
  /// </summary>
  void DisableActiveDirectoryAutoDeployment()
  {
    try
    {
      var data = RuntimeSettings.ActiveDirectoryDiscoverySettings;
      var settings = data.ToActiveDirectoryDiscoverySettings();
      settings.DisableAutoDeployment();
      RuntimeSettings.ActiveDirectoryDiscoverySettings = settings.ToByteArray();
    }
    catch
    {
    }
  }
  /// <summary>
  /// Resets the three backup-agent install-tracking settings; exceptions are ignored.
  /// </summary>
  void ClearObveniaBackupInstallState()
  {
    try
    {
      RuntimeSettings.ObveniaBackupAgentInstallationRunning = false;
      RuntimeSettings.ObveniaBackupAgentInstallationStartDate = null;
      RuntimeSettings.ObveniaBackupAgentInstallationSettings = null;
    }
    catch
    {
    }
  }
  #endregion

  #region Links

  /// <summary>
  /// Starts a process for a looked-up target; any exception is ignored.
  /// </summary>
  void OnHelpLinkClicked2(object sender, LinkLabelLinkClickedEventArgs e)
  {
    try
    {
      Process.Start(StringLookup.GetString(-1110299673));
    }
    catch
    {
    }
  }
  /// <summary>
  /// The handlers in this group forward with null event args, so the target handlers must not read
  /// e.
  /// </summary>
  void OnEraSetupClicked(object sender, EventArgs e)
  {
    this.OnPreventChangesLinkClicked(sender, null);
  }
  void OnEraTestLinkClicked(object sender, EventArgs e)
  {
    this.OnPreventChangesLinkClicked(sender, null);
  }
  void OnWsusSetupClicked(object sender, EventArgs e)
  {
    this.OnImportConfigurationClicked(sender, null);
  }
  void OnStorageCraftSetupClicked(object sender, EventArgs e)
  {
    this.OnExportConfigurationClicked(sender, null);
  }
  #endregion

  /// <summary>
  /// Disposes the designer components only when disposing is true and they exist, then lets Form
  /// release the rest.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if(disposing && this.components != null)
    {
      this.components.Dispose();
    }
    base.Dispose(disposing);
  }
}
