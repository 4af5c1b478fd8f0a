/*
 * Backs the settings form's handlers for importing and exporting the whole configuration as XML,
 * sending a test email, and configuring Exchange monitoring, performance counters, counter
 * conditions and process conditions. Exchange values move from RuntimeSettings into the controls
 * in LoadExchangeSettings and back in SaveExchangeSettings. A single shared text box holds either
 * a domain controller or a server name, depending on the selected version. List and tree items
 * carry their domain object in Tag, and the Get and Export methods read those Tags back. Server
 * mailbox lists are cached for up to a minute, and most edits end by calling UpdateSetupPanel.
 */
using ELLEDEX.Framework.Utils;
using RalleZa.Configuration;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class MonitorSettingsForm : Form
{
    /// <summary>
    /// Reads an XML file into a PCConfiguration and makes it the active configuration. When the
    /// file carries extra exported options, the user first narrows what is imported. Every control
    /// is then reloaded from the new configuration. Any failure in reading, parsing or applying is
    /// shown as a message instead of propagating.
    /// </summary>
    private void OnImportConfigurationClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        this.importDialog.Title = "Select File to Import Settings from";
        this.importDialog.Filter = "Xml Files (*.xml)|*.xml|All Files (*.*)|*.*";
        this.importDialog.AutoUpgradeEnabled = false;
        if (!(this.importDialog.ShowDialog() == DialogResult.OK))
        {
            return;
        }
        // The finally block also runs on the early return when the options dialog is cancelled. So
        // on every path out of the try the form is re-enabled and the loading form hidden.
        try
        {
            this.loadingForm.SetMessage("Importing settings...");
            this.loadingForm.Show();
            this.Enabled = false;
            // Pumps pending window messages so the loading form paints and the disabled state
            // shows before the blocking file read and parse.
            Application.DoEvents();
            string text = IOOperations.Read(this.importDialog.FileName);
            PCConfiguration pCConfiguration = PCConfiguration.ConfigurationFromXml(text);
            // Defaults used when the file has no extra exported options: SNMP agents are included,
            // and the password flag follows what the file itself says.
            RalleZa.Types.ImportSettings importSettings = new RalleZa.Types.ImportSettings();
            importSettings.IncludeSNMPAgents = true;
            importSettings.IncludeAgentSettingsProtectionPassword = pCConfiguration.IncludeAgentSettingsProtectionPassword;
            // When the file has extra options, the user's choices in the options dialog replace
            // the defaults entirely. Cancelling that dialog aborts the import before anything is
            // applied.
            if (pCConfiguration.HasExtraOptionsExported())
            {
                using RalleZa.Configuration.ImportSettings importSettingsDialog = new RalleZa.Configuration.ImportSettings(pCConfiguration);
                if (importSettingsDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                importSettings = importSettingsDialog.Settings;
            }
            // isLoading2 is true only across the reload of the controls from the newly applied
            // configuration and is cleared before the confirmation message.
            this.isLoading2 = true;
            RuntimeSettings.SetActiveConfiguration(pCConfiguration, importSettings);
            this.LoadSettings(true);
            this.isLoading2 = false;
            _ = MessageBox.Show("Settings imported from " + this.importDialog.FileName, "Import Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message, "Import Settings Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        finally
        {
            this.Enabled = true;
            this.loadingForm.Hide();
        }
    }
    /// <summary>
    /// Writes the active configuration to an XML file, limited to what the user picks in the export
    /// options dialog. Unsaved edits are saved first only when the user answers Yes; on No the
    /// export goes ahead with the settings as last saved. Cancelling either the options dialog or
    /// the file dialog ends without writing anything.
    /// </summary>
    private void OnExportConfigurationClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The prompt appears only when settingsChanged is set; with nothing pending the export
        // proceeds without asking.
        if (this.settingsChanged && MessageBox.Show("Some of the settings are not saved and will not be exported. Press OK to save settings and continue.", "Export Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            this.SaveSettings();
        }
        using RalleZa.Configuration.ExportSettings exportSettings = new RalleZa.Configuration.ExportSettings();
        if (!(exportSettings.ShowDialog() == DialogResult.OK))
        {
            return;
        }
        this.exportDialog.Title = "Export Settings";
        this.exportDialog.Filter = "Xml Files (*.xml)|*.xml|All Files (*.*)|*.*";
        this.exportDialog.OverwritePrompt = true;
        this.exportDialog.AutoUpgradeEnabled = false;
        this.exportDialog.FileName = "Settings.xml";
        if (!(this.exportDialog.ShowDialog() == DialogResult.OK))
        {
            return;
        }
        try
        {
            this.loadingForm.SetMessage("Exporting settings...");
            this.loadingForm.Show();
            this.Enabled = false;
            Application.DoEvents();
            // The active configuration is read after the optional SaveSettings above, so a Yes
            // answer makes the form's current edits part of the export.
            PCConfiguration pCConfiguration = RuntimeSettings.GetActiveConfiguration(exportSettings.Settings);
            string value = PCConfiguration.ConfigurationToXml(pCConfiguration);
            IOOperations.Write(this.exportDialog.FileName, value, false);
            _ = MessageBox.Show("Settings exported to " + this.exportDialog.FileName, "Export Settings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            // Shows the full exception text including the stack trace, whereas the import handler
            // shows only the message.
            _ = MessageBox.Show(ex.ToString(), "Export Settings Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        finally
        {
            this.Enabled = true;
            this.loadingForm.Hide();
        }
    }
    /// <summary>
    /// Keeps the SMTP port box editable only while the non-SSL option is selected, driving both
    /// Enabled and ReadOnly from the same state.
    /// </summary>
    private void OnHostOverrideChanged(object sender, EventArgs e)
    {
        this.tboxEmailAlert_SMTPPort.Enabled = this.rbutEmailAlert_NoSSL.Checked;
        this.tboxEmailAlert_SMTPPort.ReadOnly = !this.rbutEmailAlert_NoSSL.Checked;
        this.UpdateSetupPanel();
    }
    private void OnPortOverrideChanged(object sender, EventArgs e)
    {
        this.tboxAlertsSMS_SMTPServer.Enabled = this.rbutAlertsSMS_SMTPServer.Checked;
        this.UpdateControlStates();
        this.UpdateSetupPanel();
    }
    private void OnTimeoutOverrideChanged(object sender, EventArgs e)
    {
        this.tboxAlertsWebPageNotAuthenticated_Password.Enabled = this.rbutAlertsWebPageNotAuthenticated_Authenticated.Checked;
        this.UpdateSetupPanel();
    }
    /// <summary>
    /// Builds an EmailSender from the current, possibly unsaved, control values and sends one
    /// message, so the mail settings can be tried before saving. An empty or whitespace-only From
    /// box stops it before any sender is created.
    /// </summary>
    private void SendTestEmail(object sender, EventArgs e)
    {
        if (this.tboxEmailAlert_From.Text.Trim().Length == 0)
        {
            _ = MessageBox.Show("Please specify an email address to send emails from in the ‘From’ text box.");
            return;
        }
        EmailSender emailSender = new EmailSender(this.tboxEmailAlert_SMTPServer.Text, (int)this.ndEmailAlert_SMTPPort.Value, this.rbutEmailAlert_SSL.Checked, this.tboxEmailAlert_Username.Text, SecureTextBox.GetSecureText(this.tboxEmailAlert_Password.SecureText), this.tboxEmailAlert_FromAddress.Text, this.textBoxDescription.Text, 0, 0);
        // The From address is passed as both of the first two arguments. Send reports failure by
        // returning the exception instead of throwing it, and null means the send succeeded.
        Exception exception = emailSender.Send(this.tboxEmailAlert_From.Text, this.tboxEmailAlert_From.Text, "Test Email", "This email is a test email sent from " + Environment.MachineName + " by PC Monitor Service.");
        if (exception != null)
        {
            _ = MessageBox.Show(exception.ToString());
            return;
        }
        _ = MessageBox.Show("Test Email sent successfully.");
    }
    /// <summary>
    /// Copies the Exchange settings from RuntimeSettings into the controls. The four notification
    /// and mailbox checkboxes are loaded only when monitoring is on; otherwise they keep whatever
    /// state they already had.
    /// </summary>
    private void LoadExchangeSettings()
    {
        bool monitorExchange = RuntimeSettings.MonitorExchange;
        this.chkbxExchangeMonitor.Checked = monitorExchange;
        // Each radio button is set from an equality test on the stored version, so at most one
        // ends up checked. A stored version other than these three leaves all three unchecked.
        this.rbutExchange_Manual2007_2010.Checked = RuntimeSettings.ExchangeServerVersion == ExchangeServerVersion.Ex2007;
        this.rbutExchange_Manual2013.Checked = RuntimeSettings.ExchangeServerVersion == ExchangeServerVersion.Ex2013;
        this.rbutExchangeOnline.Checked = RuntimeSettings.ExchangeServerVersion == ExchangeServerVersion.Online;
        this.txtExchange_AdminUsername.Text = RuntimeSettings.ExchangeServerUsername;
        this.txtExchange_AdminPassword.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.ExchangeServerPassword);
        if (monitorExchange)
        {
            this.chkExchangeWarnMailboxDismounted.Checked = RuntimeSettings.SendNotificationOnExchangeDatabaseDismounted;
            this.chkExchangeWarnMailboxMounted.Checked = RuntimeSettings.SendNotificationOnExchangeDatabaseMounted;
            this.chkExchangeWarnMailboxQueueHigh.Checked = RuntimeSettings.SendNotificationOnExchangeHighQueueSize;
            this.chkExchangeMonitorMailboxes.Checked = RuntimeSettings.ExchangeMonitorMailboxes;
        }
        // The queue threshold is loaded whether or not monitoring is on. Assigning a value outside
        // the NumericUpDown's Minimum to Maximum range throws ArgumentOutOfRangeException.
        this.nudExchangeMailboxQueueHigh.Value = (decimal)RuntimeSettings.ExchangeHighQueueSize;
        // Mailboxes are appended through AddMailboxItem, which skips identifiers already listed;
        // the list view is not cleared first.
        this.LoadMonitoredMailboxes();
        // Runs last so the server name box is refilled from the stored domain controller or server
        // name that matches the version just selected.
        this.UpdateExchangeServerFields();
    }
    /// <summary>
    /// Writes the Exchange controls back to RuntimeSettings, reversing LoadExchangeSettings.
    /// </summary>
    private void SaveExchangeSettings()
    {
        RuntimeSettings.MonitorExchange = this.chkbxExchangeMonitor.Checked;
        RuntimeSettings.ExchangeServerUsername = this.txtExchange_AdminUsername.Text;
        RuntimeSettings.ExchangeServerPassword = SecureTextBox.GetSecureText(this.txtExchange_AdminPassword.SecureText);
        // If neither manual radio button nor Online is checked, the stored version is left as it
        // was.
        if (this.rbutExchange_Manual2007_2010.Checked)
        {
            RuntimeSettings.ExchangeServerVersion = ExchangeServerVersion.Ex2007;
        }
        else if (this.rbutExchange_Manual2013.Checked)
        {
            RuntimeSettings.ExchangeServerVersion = ExchangeServerVersion.Ex2013;
        }
        if (this.rbutExchangeOnline.Checked)
        {
            RuntimeSettings.ExchangeServerVersion = ExchangeServerVersion.Online;
        }
        // The label text, set by UpdateExchangeServerFields, decides where the shared server box
        // is saved. "Domain Controller:" (2007/2010 mode) stores it as
        // ExchangeServerDomainController; any other label text stores it as ExchangeServerName.
        // Changing that label wording changes where the value is saved.
        if (this.lblExchange_ServerText.Text.Contains("Domain Controller"))
        {
            RuntimeSettings.ExchangeServerDomainController = this.txtExchange_ServerName.Text;
        }
        else
        {
            RuntimeSettings.ExchangeServerName = this.txtExchange_ServerName.Text;
        }
        RuntimeSettings.SendNotificationOnExchangeDatabaseDismounted = this.chkExchangeWarnMailboxDismounted.Checked;
        RuntimeSettings.SendNotificationOnExchangeDatabaseMounted = this.chkExchangeWarnMailboxMounted.Checked;
        RuntimeSettings.SendNotificationOnExchangeHighQueueSize = this.chkExchangeWarnMailboxQueueHigh.Checked;
        RuntimeSettings.ExchangeHighQueueSize = (int)this.nudExchangeMailboxQueueHigh.Value;
        RuntimeSettings.ExchangeMonitorMailboxes = this.chkExchangeMonitorMailboxes.Checked;
        // The monitored mailbox list is rebuilt from the list view Tags, so additions and removals
        // made in the UI are persisted here.
        RuntimeSettings.ExchangeMonitoredMailboxes = this.GetMonitoredMailboxes();
    }
    /// <summary>
    /// Shows the options panel and enables the notification controls only while monitoring is
    /// checked.
    /// </summary>
    private void OnMonitorExchangeChanged(object sender, EventArgs e)
    {
        bool @checked = this.chkbxExchangeMonitor.Checked;
        this.pnlExchangeOptions.Visible = @checked;
        this.chkExchangeWarnMailboxDismounted.Enabled = @checked;
        this.chkExchangeWarnMailboxMounted.Enabled = @checked;
        this.chkExchangeWarnMailboxQueueHigh.Enabled = @checked;
        this.chkExchangeMonitorMailboxes.Enabled = @checked;
        this.nudExchangeMailboxQueueHigh.ReadOnly = !@checked;
        // Unchecking monitoring also clears the four option checkboxes, so a later save writes
        // false for each of them.
        if (!@checked)
        {
            this.chkExchangeWarnMailboxDismounted.Checked = false;
            this.chkExchangeWarnMailboxMounted.Checked = false;
            this.chkExchangeWarnMailboxQueueHigh.Checked = false;
            this.chkExchangeMonitorMailboxes.Checked = false;
        }
        this.UpdateSetupPanel();
    }
    /// <summary>
    /// Builds an Exchange manager from the current controls, calls TestConnectivity, and reports
    /// either success or the exception message. The loading form is hidden afterwards only if it
    /// was not already visible on entry. A wait display owned by an outer operation is therefore
    /// left showing.
    /// </summary>
    private void TestExchangeConnection(object sender, EventArgs e)
    {
        bool visible = !this.loadingForm.Visible;
        try
        {
            this.loadingForm.SetMessage("Connecting to server...");
            this.loadingForm.Show();
            this.Enabled = false;
            Application.DoEvents();
            Exchange exchange;
            if (this.rbutExchange_Manual2007_2010.Checked)
            {
                ExchangeServerVersion exchangeServerVersion = ExchangeServerVersion.Ex2007;
                exchange = new Exchange(exchangeServerVersion, this.txtExchange_ServerName.Text, this.txtExchange_AdminUsername.Text, this.txtExchange_AdminPassword.SecureText);
                // In 2007/2010 mode the shared box is labelled Domain Controller, so its text is
                // given both as the server argument and as DomainController.
                exchange.DomainController = this.txtExchange_ServerName.Text;
            }
            else if (this.rbutExchange_Manual2013.Checked)
            {
                ExchangeServerVersion exchangeServerVersion = ExchangeServerVersion.Ex2013;
                exchange = new Exchange(exchangeServerVersion, this.txtExchange_ServerName.Text, this.txtExchange_AdminUsername.Text, this.txtExchange_AdminPassword.SecureText);
            }
            else
            {
                ExchangeServerVersion exchangeServerVersion = ExchangeServerVersion.Online;
                exchange = new Exchange(exchangeServerVersion, this.txtExchange_ServerName.Text, this.txtExchange_AdminUsername.Text, this.txtExchange_AdminPassword.SecureText);
            }
            // Control reaches the lines below only if no exception was thrown. The catch repeats
            // the re-enable and hide steps because there is no finally block.
            exchange.TestConnectivity();
            this.Enabled = true;
            if (visible)
            {
                this.loadingForm.Hide();
            }
            _ = MessageBox.Show("Server connected successfully. No errors found.", "Microsoft Exchange Server Connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception exception)
        {
            this.Enabled = true;
            if (visible)
            {
                this.loadingForm.Hide();
            }
            _ = MessageBox.Show(exception.Message, "Microsoft Exchange Server Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
    private void OnExchangeVersionChanged(object sender, EventArgs e)
    {
        this.UpdateSetupPanel();
        this.UpdateExchangeServerFields();
    }
    /// <summary>
    /// Enables the server, username and password boxes only for 2007/2010 or Online. In those two
    /// modes it also relabels and moves the labels and reloads the server box from the matching
    /// stored setting. In 2013 mode the boxes are disabled, and the labels and box text are left as
    /// they were.
    /// </summary>
    private void UpdateExchangeServerFields()
    {
        bool @checked = this.rbutExchange_Manual2007_2010.Checked;
        bool checked2 = this.rbutExchangeOnline.Checked;
        bool flag = @checked || checked2;
        this.txtExchange_ServerName.Enabled = flag;
        this.txtExchange_AdminUsername.Enabled = flag;
        this.txtExchange_AdminPassword.Enabled = flag;
        if (@checked)
        {
            this.lblExchange_ServerText.Text = "Domain Controller:";
            // The label and its two neighbours move together to x 170 here, against x 206 in the
            // Exchange Server layout; the y positions stay the same in both.
            this.lblExchange_ServerText.Location = new System.Drawing.Point(170, 119);
            this.lblExchange_AdminUsername.Location = new System.Drawing.Point(170, 146);
            this.lblExchange_AdminPassword.Location = new System.Drawing.Point(170, 173);
            // Loading the stored value here overwrites anything typed in the box whenever the
            // version is switched.
            this.txtExchange_ServerName.Text = RuntimeSettings.ExchangeServerDomainController;
            return;
        }
        if (!checked2)
        {
            return;
        }
        this.lblExchange_ServerText.Text = "Exchange Server:";
        this.lblExchange_ServerText.Location = new System.Drawing.Point(206, 119);
        this.lblExchange_AdminUsername.Location = new System.Drawing.Point(206, 146);
        this.lblExchange_AdminPassword.Location = new System.Drawing.Point(206, 173);
        this.txtExchange_ServerName.Text = RuntimeSettings.ExchangeServerName;
    }
    private void OnExchangeServerModeChanged(object sender, EventArgs e)
    {
        this.UpdateSetupPanel();
        this.UpdateExchangeServerFields();
    }
    private void OnDomainControllerModeChanged(object sender, EventArgs e)
    {
        this.UpdateSetupPanel();
        this.UpdateExchangeServerFields();
    }
    /// <summary>
    /// The threshold box is usable only while the high-queue warning is checked.
    /// OnMonitorExchangeChanged also sets its ReadOnly, so whichever handler ran last decides that
    /// state.
    /// </summary>
    private void OnHighQueueCheckedChanged(object sender, EventArgs e)
    {
        this.nudExchangeMailboxQueueHigh.Enabled = this.chkExchangeWarnMailboxQueueHigh.Checked;
        this.nudExchangeMailboxQueueHigh.ReadOnly = !this.chkExchangeWarnMailboxQueueHigh.Checked;
        this.lblWarnExchangeMailboxQueueHigh.Enabled = this.chkExchangeWarnMailboxQueueHigh.Checked;
        this.UpdateSetupPanel();
    }
    /// <summary>
    /// Returns null when monitoring is unchecked. Otherwise it builds a manager for the chosen
    /// version, defaulting to Ex2013 when neither 2007/2010 nor Online is checked.
    /// </summary>
    private Exchange CreateExchangeManager()
    {
        if (this.chkbxExchangeMonitor.Checked)
        {
            ExchangeServerVersion exchangeServerVersion = ExchangeServerVersion.Ex2013;
            if (this.rbutExchange_Manual2007_2010.Checked)
            {
                exchangeServerVersion = ExchangeServerVersion.Ex2007;
            }
            else if (this.rbutExchangeOnline.Checked)
            {
                exchangeServerVersion = ExchangeServerVersion.Online;
            }
            return new Exchange(exchangeServerVersion, this.txtExchange_ServerName.Text, this.txtExchange_AdminUsername.Text, this.txtExchange_AdminPassword.SecureText);
        }
        return null;
    }
    /// <summary>
    /// Opens the picker with the cached server mailboxes, the mailboxes already monitored, and
    /// ListExchangeMailboxes as a reload callback. It passes null as the last argument, where
    /// EditSelectedMailbox passes the mailbox being edited.
    /// </summary>
    private void AddMonitoredMailbox(object sender, EventArgs e)
    {
        try
        {
            using MailboxPickerDialog editExchangeMonitoringMailbox = new MailboxPickerDialog(this.GetCachedMailboxes(false), this.GetMonitoredMailboxes(), new Func<List<ExchangeMonitoredMailbox>>(this.ListExchangeMailboxes), null);
            // UpdateSetupPanel runs only when the built mailbox was new; a mailbox whose
            // identifier is already listed is dropped without a message.
            if (editExchangeMonitoringMailbox.ShowDialog() == DialogResult.OK && this.AddMailboxItem(editExchangeMonitoringMailbox.BuildMailbox()))
            {
                this.UpdateSetupPanel();
            }
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Returns false without changes when an item with the same Identifier is already listed.
    /// Otherwise it adds a row with image 9 and columns for display name, UPN and size threshold.
    /// The mailbox is stored in Tag for GetMonitoredMailboxes and ExportMailboxes to read back.
    /// </summary>
    private bool AddMailboxItem(ExchangeMonitoredMailbox mailbox)
    {
        foreach (object item in this.lvMailboxes.Items)
        {
            if (item != null && item is ListViewItem listViewItem && listViewItem.Tag != null && (listViewItem.Tag as ExchangeMonitoredMailbox).Identifier == mailbox.Identifier)
            {
                return false;
            }
        }
        ListViewItem listViewItem2 = this.lvMailboxes.Items.Add(mailbox.DisplayName, 9);
        _ = listViewItem2.SubItems.Add(mailbox.UserPrincipalName);
        _ = listViewItem2.SubItems.Add(mailbox.SizeThreshold.ToString());
        listViewItem2.Tag = mailbox;
        return true;
    }
    /// <summary>
    /// Collects the mailbox in each item's Tag, skipping items with no Tag or a Tag of another
    /// type. An empty list view yields a new empty list, never null.
    /// </summary>
    private List<ExchangeMonitoredMailbox> GetMonitoredMailboxes()
    {
        if (this.lvMailboxes.Items.Count == 0)
        {
            return new List<ExchangeMonitoredMailbox>();
        }
        List<ExchangeMonitoredMailbox> list = new List<ExchangeMonitoredMailbox>();
        foreach (object item in this.lvMailboxes.Items)
        {
            if (item != null && item is ListViewItem listViewItem && listViewItem.Tag != null && listViewItem.Tag is ExchangeMonitoredMailbox exchangeMonitoredMailbox && !(exchangeMonitoredMailbox == null))
            {
                list.Add(exchangeMonitoredMailbox);
            }
        }
        return list;
    }
    /// <summary>
    /// A stored value that is null, empty or not a List of mailboxes loads nothing.
    /// </summary>
    private void LoadMonitoredMailboxes()
    {
        if (RuntimeSettings.ExchangeMonitoredMailboxes is List<ExchangeMonitoredMailbox> exchangeMonitoredMailboxes && exchangeMonitoredMailboxes.Count != 0)
        {
            foreach (ExchangeMonitoredMailbox exchangeMonitoredMailbox in exchangeMonitoredMailboxes)
            {
                _ = this.AddMailboxItem(exchangeMonitoredMailbox);
            }
        }
    }
    private void OnMailboxMonitoringChanged(object sender, EventArgs e)
    {
        this.UpdateMailboxButtons();
    }
    /// <summary>
    /// Edit needs exactly one selected row and Remove at least one. The list and its label follow
    /// the monitor-mailboxes checkbox.
    /// </summary>
    private void UpdateMailboxButtons()
    {
        this.lblMonitoredMailboxes.Enabled = this.lvMailboxes.Enabled = this.chkExchangeMonitorMailboxes.Checked;
        this.btnExchangeMonitoringMailboxEdit.Enabled = this.lvMailboxes.SelectedItems.Count == 1;
        this.btnExchangeMonitoringMailboxRemove.Enabled = this.lvMailboxes.SelectedItems.Count >= 1;
    }
    private void OnMailboxSelectionChanged(object sender, EventArgs e)
    {
        this.UpdateMailboxButtons();
        this.UpdateSetupPanel();
    }
    private void OnEditMailboxClicked(object sender, EventArgs e)
    {
        this.EditSelectedMailbox();
    }
    /// <summary>
    /// Opens the picker on the selected mailbox (the first one if several are selected). On OK it
    /// replaces the item's Tag with the newly built mailbox and rewrites the row's columns. It
    /// returns quietly when nothing usable is selected.
    /// </summary>
    private void EditSelectedMailbox()
    {
        try
        {
            if (this.lvMailboxes.SelectedItems.Count <= 0)
            {
                return;
            }
            object obj = this.lvMailboxes.SelectedItems[0];
            if (obj == null)
            {
                return;
            }
            ListViewItem listViewItem = obj as ListViewItem;
            if (listViewItem == null || listViewItem.Tag == null)
            {
                return;
            }
            ExchangeMonitoredMailbox exchangeMonitoredMailbox = listViewItem.Tag as ExchangeMonitoredMailbox;
            if (exchangeMonitoredMailbox == null)
            {
                return;
            }
            using MailboxPickerDialog editExchangeMonitoringMailbox = new MailboxPickerDialog(this.GetCachedMailboxes(false), this.GetMonitoredMailboxes(), new Func<List<ExchangeMonitoredMailbox>>(this.ListExchangeMailboxes), exchangeMonitoredMailbox);
            if (editExchangeMonitoringMailbox.ShowDialog() == DialogResult.OK)
            {
                listViewItem.Tag = exchangeMonitoredMailbox = editExchangeMonitoringMailbox.BuildMailbox();
                listViewItem.Text = exchangeMonitoredMailbox.DisplayName;
                // SubItems[0] is the item's own text, so indices 1 and 2 are the UPN and threshold
                // columns added in AddMailboxItem.
                listViewItem.SubItems[0].Text = exchangeMonitoredMailbox.DisplayName;
                listViewItem.SubItems[1].Text = exchangeMonitoredMailbox.UserPrincipalName;
                listViewItem.SubItems[2].Text = exchangeMonitoredMailbox.SizeThreshold.ToString();
                this.UpdateSetupPanel();
            }
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message);
        }
    }
    private void RemoveSelectedMailboxes(object sender, EventArgs e)
    {
        try
        {
            if (this.lvMailboxes.SelectedItems.Count >= 1)
            {
                foreach (ListViewItem selectedItem in this.lvMailboxes.SelectedItems)
                {
                    this.lvMailboxes.Items.Remove(selectedItem);
                }
                this.UpdateMailboxButtons();
                this.UpdateSetupPanel();
            }
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show(ex.Message);
        }
    }
    /// <summary>
    /// Reads a mailbox list from XML, lets the user tick which entries to take, and adds those
    /// through AddMailboxItem. For example, with 5 ticked of which 2 already exist by Identifier, 3
    /// are added and the summary reports 2 ignored.
    /// </summary>
    private void ImportMailboxes(object sender, EventArgs e)
    {
        this.importDialog.Title = "Import Monitored Exchange Mailboxes";
        this.importDialog.Filter = "Xml Files (*.xml)|*.xml|All Files (*.*)|*.*";
        if (!(this.importDialog.ShowDialog() == DialogResult.OK))
        {
            return;
        }
        List<ImportExport.Item> list = new List<ImportExport.Item>();
        try
        {
            ExchangeMonitoredMailboxes exchangeMonitoredMailboxes = ExchangeMonitoredMailboxes.FromXml(IOOperations.Read(this.importDialog.FileName));
            foreach (ExchangeMonitoredMailbox item2 in exchangeMonitoredMailboxes.Items)
            {
                ImportExport.Item item = new ImportExport.Item(item2, item2.DisplayName);
                list.Add(item);
            }
            using ImportExport importExport = new ImportExport("Monitored Mailboxes", true, list);
            if (!(importExport.ShowDialog() == DialogResult.OK))
            {
                return;
            }
            int num = 0;
            int num2 = 0;
            foreach (ExchangeMonitoredMailbox selectedTag in importExport.SelectedTags)
            {
                if (this.AddMailboxItem(selectedTag))
                {
                    num++;
                    // UpdateSetupPanel is called once per added mailbox, not once at the end.
                    this.UpdateSetupPanel();
                }
                else
                {
                    num2++;
                }
            }
            _ = MessageBox.Show(num + " imported" + ((num == 1) ? string.Empty : "s") + "." + Environment.NewLine + num2 + " already exist and were ignored.", "Monitored Mailboxes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            // Errors from reading, parsing or adding all land here, and mailboxes already added
            // before the error stay in the list.
            _ = MessageBox.Show("\nImport Failed" + ex.Message, "Monitored Mailboxes", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
    /// <summary>
    /// Wraps every listed mailbox for the selection dialog, then writes only the ticked ones as
    /// XML. Each item's Tag is cast directly, so every row must hold a mailbox. Cancelling either
    /// dialog writes nothing.
    /// </summary>
    private void ExportMailboxes(object sender, EventArgs e)
    {
        List<ImportExport.Item> list = new List<ImportExport.Item>();
        foreach (ListViewItem item in this.lvMailboxes.Items)
        {
            ExchangeMonitoredMailbox exchangeMonitoredMailbox = (ExchangeMonitoredMailbox)item.Tag;
            ImportExport.Item item2 = new ImportExport.Item(exchangeMonitoredMailbox, exchangeMonitoredMailbox.DisplayName);
            list.Add(item2);
        }
        using ImportExport importExport = new ImportExport("Monitored Mailboxes", false, list);
        if (!(importExport.ShowDialog() == DialogResult.OK))
        {
            return;
        }
        ExchangeMonitoredMailboxes exchangeMonitoredMailboxes = new ExchangeMonitoredMailboxes();
        foreach (ExchangeMonitoredMailbox selectedTag in importExport.SelectedTags)
        {
            exchangeMonitoredMailboxes.Items.Add(selectedTag);
        }
        this.exportDialog.Title = "Export Monitored Mailboxes";
        this.exportDialog.FileName = "Monitored Mailboxes.xml";
        this.exportDialog.Filter = "Xml Files (*.xml)|*.xml|All Files (*.*)|*.*";
        this.exportDialog.OverwritePrompt = true;
        if (!(this.exportDialog.ShowDialog() == DialogResult.OK))
        {
            return;
        }
        try
        {
            IOOperations.Write(this.exportDialog.FileName, ExchangeMonitoredMailboxes.ToXml(exchangeMonitoredMailboxes), false);
            _ = MessageBox.Show("Exported to " + this.exportDialog.FileName, "Monitored Mailboxes", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show("\nExport failed" + ex.Message, "Monitored Mailboxes", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
    private void OnMailboxItemDoubleClick(object sender, EventArgs e)
    {
        this.EditSelectedMailbox();
    }
    /// <summary>
    /// Returns the cached server mailbox list, refreshing it when forced, when nothing is cached
    /// yet, or when the cache is more than 60 seconds old. For example, a list stored 45 seconds
    /// ago is reused, while one stored 65 seconds ago is fetched again.
    /// </summary>
    private List<ExchangeMonitoredMailbox> GetCachedMailboxes(bool forceLoad)
    {
        if (forceLoad || this.mailboxCache == null || (DateTime.Now - this.mailboxCache.Item2).TotalSeconds > 60.0)
        {
            this.RefreshMailboxCache();
        }
        return this.mailboxCache.Item1;
    }
    /// <summary>
    /// Queries the server through CreateExchangeManager behind a wait dialog and stores the result
    /// with the current time. On error the message is shown and an empty list is cached anyway. For
    /// the next 60 seconds callers then get that empty list unless they force a reload.
    /// </summary>
    private void RefreshMailboxCache()
    {
        List<ExchangeMonitoredMailbox> list = new List<ExchangeMonitoredMailbox>();
        this.ShowWaitDialog("Loading Mailboxes...");
        try
        {
            Exchange exchangeServer = this.CreateExchangeManager();
            // When Exchange monitoring is off there is no manager to query, and the empty list is
            // cached below.
            if (exchangeServer != null)
            {
                list = exchangeServer.GetMonitorableMailboxes();
            }
        }
        catch (Exception ex)
        {
            _ = MessageBox.Show("Exchange Mailbox Retrieving Error\n" + ex.Message);
        }
        finally
        {
            this.HideWaitDialog();
        }
        this.mailboxCache = new Tuple<List<ExchangeMonitoredMailbox>, DateTime>(list, DateTime.Now);
    }
    /// <summary>
    /// The manual web page source controls are editable only while the manual option is selected.
    /// </summary>
    private void OnCountersEnabledChanged(object sender, EventArgs e)
    {
        this.txtWebPageManual_Source.ReadOnly = !this.rbWebPageManual.Checked;
        this.tboxAlertsWebPageNotAuthenticated_Username.ReadOnly = !this.rbWebPageManual.Checked;
        this.txtWebPageManual_Source.Enabled = this.rbWebPageManual.Checked;
        this.tboxAlertsWebPageNotAuthenticated_Username.Enabled = this.rbWebPageManual.Checked;
        this.rbtnManualSourceWebBrowser.Enabled = this.rbWebPageManual.Checked;
        this.UpdateSetupPanel();
    }
    private void AddPerformanceCounter(object sender, EventArgs e)
    {
        using EditPerformanceCounter editPerformanceCounter = new EditPerformanceCounter();
        if (editPerformanceCounter.ShowDialog() == DialogResult.OK && this.AddPerformanceCounters(editPerformanceCounter.Counters))
        {
            this.UpdateSetupPanel();
        }
    }
    /// <summary>
    /// Returns true when at least one counter was newly added. The tree is re-sorted after every
    /// batch, even when nothing changed.
    /// </summary>
    private bool AddPerformanceCounters(List<Counter> aobjCounters)
    {
        bool result = false;
        foreach (Counter aobjCounter in aobjCounters)
        {
            if (this.AddCounterNode(aobjCounter))
            {
                result = true;
            }
        }
        this.tvwWebManual_Counters.Sort();
        return result;
    }
    /// <summary>
    /// The tree has three levels, category, instance and counter, each found or created in turn.
    /// Duplicates are detected only by Name within one instance node. The same counter name under
    /// another instance or category is still added.
    /// </summary>
    private bool AddCounterNode(Counter aobjCounter)
    {
        TreeNode catNode = this.FindOrCreateCategoryNode(aobjCounter.CategoryName);
        TreeNode instanceNode = this.FindOrCreateInstanceNode(catNode, aobjCounter.InstanceName);
        foreach (TreeNode node in instanceNode.Nodes)
        {
            Counter counter = (Counter)node.Tag;
            if (counter.Name == aobjCounter.Name)
            {
                return false;
            }
        }
        TreeNode treeNode = new TreeNode(aobjCounter.Name);
        treeNode.Tag = aobjCounter;
        // Image indices 16, 17 and 18 are used for category, instance and counter nodes
        // respectively.
        treeNode.ImageIndex = (treeNode.SelectedImageIndex = 18);
        _ = instanceNode.Nodes.Add(treeNode);
        return true;
    }
    private TreeNode FindOrCreateInstanceNode(TreeNode aoParentNode, string asInstance)
    {
        // A null, empty or whitespace instance name is grouped under "[GLOBAL]", so counters
        // without an instance share one node.
        if (asInstance == null || asInstance.Trim().Length == 0)
        {
            asInstance = "[GLOBAL]";
        }
        foreach (TreeNode node in aoParentNode.Nodes)
        {
            // Lookup compares the Tag string with ==, which is an ordinal, case-sensitive match,
            // so names differing only in case get separate nodes.
            if ((string)node.Tag == asInstance)
            {
                return node;
            }
        }
        TreeNode treeNode = new TreeNode(asInstance);
        treeNode.Tag = asInstance;
        treeNode.ImageIndex = (treeNode.SelectedImageIndex = 17);
        _ = aoParentNode.Nodes.Add(treeNode);
        return treeNode;
    }
    private TreeNode FindOrCreateCategoryNode(string asCategory)
    {
        foreach (TreeNode node in this.tvwWebManual_Counters.Nodes)
        {
            if ((string)node.Tag == asCategory)
            {
                return node;
            }
        }
        TreeNode treeNode = new TreeNode(asCategory);
        treeNode.Tag = asCategory;
        treeNode.ImageIndex = (treeNode.SelectedImageIndex = 16);
        _ = this.tvwWebManual_Counters.Nodes.Add(treeNode);
        return treeNode;
    }
    private void OnCounterTreeAfterSelect(object sender, TreeViewEventArgs e)
    {
        this.UpdateRemoveButtonState();
    }
    /// <summary>
    /// Removes the selected node, then prunes ancestors left empty. An emptied instance node is
    /// removed, and if that empties its category, the category goes too. For example, removing the
    /// only counter under the only instance of a category removes all three nodes.
    /// </summary>
    private void RemoveCounterNode(object sender, EventArgs e)
    {
        if (this.tvwWebManual_Counters.SelectedNode != null)
        {
            // A root (category) node is removed together with all its children in one step.
            if (this.tvwWebManual_Counters.SelectedNode.Parent == null)
            {
                this.tvwWebManual_Counters.Nodes.Remove(this.tvwWebManual_Counters.SelectedNode);
            }
            else
            {
                TreeNode parent = this.tvwWebManual_Counters.SelectedNode.Parent;
                parent.Nodes.Remove(this.tvwWebManual_Counters.SelectedNode);
                if (parent.Nodes.Count == 0)
                {
                    TreeNode parent2 = parent.Parent;
                    if (parent2 == null)
                    {
                        this.tvwWebManual_Counters.Nodes.Remove(parent);
                    }
                    else
                    {
                        parent2.Nodes.Remove(parent);
                        if (parent2.Nodes.Count == 0)
                        {
                            this.tvwWebManual_Counters.Nodes.Remove(parent2);
                        }
                    }
                }
            }
            this.UpdateSetupPanel();
        }
        this.UpdateRemoveButtonState();
    }
    private void AddCounterCondition(object sender, EventArgs e)
    {
        using EditPerformanceCounterCondition editPerformanceCounterCondition = new EditPerformanceCounterCondition();
        if (editPerformanceCounterCondition.ShowDialog() == DialogResult.OK)
        {
            this.AddCounterConditionItem(editPerformanceCounterCondition.CounterCondition);
            this.UpdateConditionButtons();
            this.UpdateSetupPanel();
        }
    }
    /// <summary>
    /// Rejects null, and any condition whose GetHash matches an existing item, by returning false.
    /// Accepted items show their ToString text and keep the condition in Tag.
    /// </summary>
    private bool AddCounterConditionItem(CounterCondition oCounterCondition)
    {
        if (oCounterCondition == null)
        {
            return false;
        }
        if (this.ConditionExists(oCounterCondition))
        {
            return false;
        }
        ListViewItem listViewItem = this.counterConditionList.Items.Add(oCounterCondition.ToString());
        listViewItem.ImageIndex = 18;
        listViewItem.Tag = oCounterCondition;
        return true;
    }
    /// <summary>
    /// Equality is decided only by GetHash. Each Tag is cast directly, so every row must hold a
    /// CounterCondition.
    /// </summary>
    private bool ConditionExists(CounterCondition oCounterCondition)
    {
        foreach (ListViewItem item in this.counterConditionList.Items)
        {
            CounterCondition counterCondition = (CounterCondition)item.Tag;
            if (counterCondition.GetHash() == oCounterCondition.GetHash())
            {
                return true;
            }
        }
        return false;
    }
    private void OnConditionSelectionChanged(object sender, EventArgs e)
    {
        this.UpdateSetupPanel();
        this.UpdateConditionButtons();
    }
    /// <summary>
    /// Remove needs the conditions checkbox checked and at least one selected condition; the
    /// counters label needs exactly one selection.
    /// </summary>
    private void UpdateConditionButtons()
    {
        this.counterConditionList.Enabled = this.chkbxCounterConditions.Checked;
        this.lblWebManual_PerfConditions.Enabled = this.chkbxCounterConditions.Checked;
        this.lblWebManual_PerfCounters.Enabled = this.chkbxCounterConditions.Checked && this.counterConditionList.SelectedItems.Count == 1;
        this.btnWebManual_RemoveCounterCond.Enabled = this.chkbxCounterConditions.Checked && this.counterConditionList.SelectedItems.Count > 0;
    }
    private void OnConditionsListChanged(object sender, EventArgs e)
    {
        this.UpdateConditionButtons();
    }
    private void OnEditConditionClicked(object sender, EventArgs e)
    {
        this.EditSelectedCondition();
    }
    /// <summary>
    /// Opens the editor on the item's condition and, on OK, replaces both the shown text and the
    /// Tag with the edited condition.
    /// </summary>
    private void EditCounterCondition(ListViewItem aoListViewItem)
    {
        using EditPerformanceCounterCondition editPerformanceCounterCondition = new EditPerformanceCounterCondition((CounterCondition)aoListViewItem.Tag);
        if (editPerformanceCounterCondition.ShowDialog() == DialogResult.OK)
        {
            aoListViewItem.Text = ((object)editPerformanceCounterCondition.CounterCondition).ToString();
            aoListViewItem.Tag = editPerformanceCounterCondition.CounterCondition;
            this.UpdateSetupPanel();
        }
    }
    private void OnConditionItemDoubleClick(object sender, EventArgs e)
    {
        this.EditSelectedCondition();
    }
    /// <summary>
    /// Does nothing unless exactly one condition is selected.
    /// </summary>
    private void EditSelectedCondition()
    {
        if (this.counterConditionList.SelectedItems.Count == 1)
        {
            this.EditCounterCondition(this.counterConditionList.SelectedItems[0]);
        }
    }
    private void OnProcessOptionChanged(object sender, EventArgs e)
    {
        this.TrackTabSelection();
    }
    private void OnProcessListChanged(object sender, EventArgs e)
    {
        this.TrackTabSelection();
    }
    /// <summary>
    /// Selected items are copied to a separate list first because removing rows while enumerating
    /// the live SelectedItems collection would change that collection mid-loop.
    /// </summary>
    private void RemoveSelectedConditions(object sender, EventArgs e)
    {
        List<ListViewItem> list = new List<ListViewItem>();
        foreach (ListViewItem selectedItem in this.counterConditionList.SelectedItems)
        {
            list.Add(selectedItem);
        }
        foreach (ListViewItem item in list)
        {
            this.counterConditionList.Items.Remove(item);
        }
        // UpdateSetupPanel runs only when something was actually removed.
        if (list.Count > 0)
        {
            this.UpdateSetupPanel();
        }
    }
    private void AddProcessCondition(object sender, EventArgs e)
    {
        using EditProcessCondition editProcessCondition = new EditProcessCondition(false);
        if (editProcessCondition.ShowDialog() == DialogResult.OK)
        {
            this.AddProcessConditionItem(editProcessCondition.Condition);
            this.UpdateProcessButtons();
            this.UpdateSetupPanel();
        }
    }
    /// <summary>
    /// Unlike counter conditions, process conditions are added without any duplicate check, using
    /// image 19.
    /// </summary>
    private void AddProcessConditionItem(ProcessCondition oProcessCondition)
    {
        ListViewItem listViewItem = this.listViewPerformance.Items.Add(((object)oProcessCondition).ToString());
        listViewItem.Tag = oProcessCondition;
        listViewItem.ImageIndex = 19;
    }
    private void OnProcessToggleChanged(object sender, EventArgs e)
    {
        this.UpdateSetupPanel();
        this.UpdateProcessButtons();
    }
    /// <summary>
    /// Add follows only the notifications checkbox; Edit also needs exactly one selection, and
    /// Remove at least one.
    /// </summary>
    private void UpdateProcessButtons()
    {
        this.listViewPerformance.Enabled = this.sendProcessNotifications.Checked;
        this.btnProcessMonitoringConditionAdd.Enabled = this.sendProcessNotifications.Checked;
        this.btnProcessMonitoringConditionEdit.Enabled = this.sendProcessNotifications.Checked && this.listViewPerformance.SelectedItems.Count == 1;
        this.btnProcessMonitoringConditionRemove.Enabled = this.sendProcessNotifications.Checked && this.listViewPerformance.SelectedItems.Count > 0;
    }
    private void EditSelectedProcess(object sender, EventArgs e)
    {
        this.EditSelectedProcessCondition();
    }
    /// <summary>
    /// Uses the same copy-then-remove pattern as RemoveSelectedConditions, so the selection
    /// collection is not changed while it is being enumerated.
    /// </summary>
    private void RemoveSelectedProcesses(object sender, EventArgs e)
    {
        List<ListViewItem> list = new List<ListViewItem>();
        foreach (ListViewItem selectedItem in this.listViewPerformance.SelectedItems)
        {
            list.Add(selectedItem);
        }
        foreach (ListViewItem item in list)
        {
            this.listViewPerformance.Items.Remove(item);
        }
        if (list.Count > 0)
        {
            this.UpdateSetupPanel();
        }
    }
    private void OnProcessItemDoubleClick(object sender, EventArgs e)
    {
        this.EditSelectedProcessCondition();
    }
}
