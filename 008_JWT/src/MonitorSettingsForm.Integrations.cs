using ELLEDEX.Framework.Utils;
using RalleZa.CloudManagement.Amazon;
using RalleZa.CloudManagement.Amazon.Types;
using RalleZa.Configuration;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Management.SCOM;
using RalleZa.Service.Configuration.Management.VM;
using RalleZa.Service.Configuration.ZenDesk;
using RalleZa.Types;
using RalleZa.WSB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceProcess;
using System.Windows.Forms;

/// <summary>
///	Represents the Monitor Manager settings form
/// </summary>
public sealed partial class MonitorSettingsForm : Form
{
    #region General

    /// <summary>
    /// Fires when the TestConnection button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnTestAmazonConnectionClick(object sender, EventArgs e)
    {
        //*************************************************************************************
        //License check - return immediately if the license is not valid
        //*************************************************************************************
        if (!EnsureModuleInstalled(ServerModuleType.Amazon, StringLookup.Get(-1110255359), null))
        {
            // The Amazon connection test runs only when the Amazon module passes the license
            // check; nothing is validated or shown otherwise.
            return;
        }

        //Do Not Allow Empty Access Key
        if (string.IsNullOrWhiteSpace(textBoxAmazonAccessKeyID.Text))
        {
            // Both keys are checked locally before any wait dialog or network call, so an empty
            // field never reaches the connection.
            MessageBox.Show(StringLookup.Get(-1110256473), StringLookup.Get(-1110248204), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        //Do Not Allow Empty Secret Key
        if (string.IsNullOrWhiteSpace(RalleZa.Configuration.SecureTextBox.GetSecureText(textBoxAmazonSecretAccessKey.SecureText)))
        {
            MessageBox.Show(StringLookup.Get(-1110256454), StringLookup.Get(-1110248204), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // Listing regions serves as the connection test: any call that reaches the service with
        // these keys proves them usable.
        try
        {
            ShowWaitDialog(StringLookup.Get(-1110256411));

            // The secret is read from the secure text box at the moment of the test, so unsaved
            // edits are what get tested.
            AmazonConnection connection = new AmazonConnection(textBoxAmazonAccessKeyID.Text, RalleZa.Configuration.SecureTextBox.GetSecureText(textBoxAmazonSecretAccessKey.SecureText));

            Regions regions = connection.ListRegions();

            // A region list that reports an error is turned into an exception so the catch block
            // shows its description like any other failure.
            if (regions.IsError)
            {
                throw new Exception(regions.ErrorDescription);
            }

            // The cleanup runs on both the success and the failure path, before the message box,
            // so the wait state never stays behind a modal dialog.
            HideWaitDialog();

            MessageBox.Show(StringLookup.Get(-1110254035), StringLookup.Get(-1110256448), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (Exception ex)
        {
            // The cleanup is repeated here because the try block may throw before it reaches the
            // success-path cleanup.
            HideWaitDialog();

            MessageBox.Show(ex.Message, StringLookup.Get(-1110248204), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Fires when the UpdateAccessIDHyperlink is clicked
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnUpdateAccessIdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        //Link Clicked
        OpenBrowserWindow();
    }

    /// <summary>
    /// Opens the browser on the relevant page
    /// </summary>
    private static void OpenBrowserWindow()
    {
        // Failure to start the browser is swallowed on purpose; the links are a convenience and
        // must not raise an error from a click handler.
        try
        {
            Process.Start(StringLookup.Get(-1110256424));
        }
        catch { }
    }

    /// <summary>
    /// Fires when obtain CollectorID link hyperlink is clicked
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnObtainCollectorIdClick(object sender, EventArgs e)
    {
        // This link opens the same page as the other two links, because all three share
        // OpenBrowserWindow.
        OpenBrowserWindow();
    }

    /// <summary>
    /// Fires when the ObtainKeyHyperLink is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnObtainKeyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        OpenBrowserWindow();
    }

    /// <summary>
    /// Fires when the file monitoring option is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnMonitorFilesCheckedChanged(object sender, EventArgs e)
    {
        UpdateButtons();
        UpdateSetupPanel();
    }

    /// <summary>
    /// Updates the buttons on the dialog
    /// </summary>
    private void UpdateButtons()
    {
        // The list and the exclude option follow the file watch notifications checkbox; remove
        // needs at least one selected row and update needs exactly one.
        listViewProcesses.Enabled = _excludeServicesCheckBox.Enabled = chbSendFileWatchNotifications.Checked;
        _removeServicesButton.Enabled = chbSendFileWatchNotifications.Checked && listViewProcesses.SelectedItems.Count > 0;
        _updateServicesButton.Enabled = chbSendFileWatchNotifications.Checked && listViewProcesses.SelectedItems.Count == 1;
    }

    /// <summary>
    /// Fires when the CreateFileWatch button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnCreateFileWatchClick(object sender, EventArgs e)
    {
        //Create the form in add mode
        using EditFileWatch newFileWatch = new EditFileWatch(false);
        // The item is added only when the dialog returns OK; a cancelled dialog leaves the list
        // and the unsaved state untouched.
        if (newFileWatch.ShowDialog() == DialogResult.OK)
        {
            // A null file from the dialog is ignored by AddMonitoringConfigurationItem, but the
            // setup panel is still refreshed.
            AddMonitoringConfigurationItem(newFileWatch.File);

            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Adds a file watch to the list view of folders to monitor
    /// </summary>
    /// <param name="fileWatch"><see cref="FileWatch"/> to add</param>
    private bool AddMonitoringConfigurationItem(FileWatch fileWatch)
    {
        // Null is rejected so no row is created without a FileWatch in its Tag; the edit path
        // casts the Tag back to FileWatch.
        if (fileWatch == null)
        {
            return false;
        }

        // Image index 24 is the icon used for file watch rows; the path becomes the visible text.
        ListViewItem newItem = listViewProcesses.Items.Add(fileWatch.Path, 24);
        newItem.Tag = fileWatch;

        return true;
    }

    /// <summary>
    /// Fires when the ExcludeServicesCheckBox state is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnExcludeServicesCheckedChanged(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    /// <summary>
    /// Fires when the EditServicesButton is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnEditFileWatchClick(object sender, EventArgs e)
    {
        UpdateFileWatch();
    }

    /// <summary>
    /// Update a file watch item on the list view of folders to monitor
    /// </summary>
    private void UpdateFileWatch()
    {
        // Editing works on exactly one selected row; with none or several selected, nothing
        // happens.
        if (listViewProcesses.SelectedItems.Count == 1)
        {
            // The dialog receives the existing FileWatch so it can open with its current values.
            using EditFileWatch editServiceForm = new EditFileWatch((FileWatch)listViewProcesses.SelectedItems[0].Tag, false);
            if (editServiceForm.ShowDialog() == DialogResult.OK)
            {
                //Update the selected item
                UpdateMonitoringConfigurationItem(listViewProcesses.SelectedItems[0], editServiceForm.File);

                UpdateSetupPanel();
            }
        }
    }

    /// <summary>
    /// Updates the specified item with the file watch
    /// </summary>
    /// <param name="item">Item to update</param>
    /// <param name="fileWatch"><see cref="FileWatch"/> to add</param>
    private void UpdateMonitoringConfigurationItem(ListViewItem item, FileWatch fileWatch)
    {
        // A null item or a null result leaves the row as it was.
        if (item == null || fileWatch == null)
        {
            return;
        }

        //Update with the changed properties
        item.Text = fileWatch.Path;
        // The Tag is replaced with the edited object so later reads see the new values.
        item.Tag = fileWatch;

        UpdateButtons();
    }

    /// <summary>
    /// Fires when the ServicesListView item is double clicked
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnFileMonitoringListViewDoubleClick(object sender, EventArgs e)
    {
        UpdateFileWatch();
    }

    /// <summary>
    /// Fires when the RemoveServicesButton button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnRemoveFileWatchClick(object sender, EventArgs e)
    {
        //Remove all the selected items
        foreach (ListViewItem item in listViewProcesses.SelectedItems)
        {
            // Removing while enumerating SelectedItems is allowed here because the loop walks the
            // selected collection, not Items.
            listViewProcesses.Items.Remove(item);
        }

        // The setup panel is refreshed even when nothing was selected, so the button may be
        // visible after a removal that changed nothing.
        UpdateSetupPanel();
        UpdateButtons();
    }

    #endregion

    #region SNMP

    /// <summary>
    /// Fires when the checked state of the MonitorSNMPCheckBox is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnMonitorSNMPCheckedChanged(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        UpdateSNMPButtons();
    }

    /// <summary>
    /// Opens the SNMP agents form
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnManageSNMPAgentsClick(object sender, EventArgs e)
    {
        using SnmpAgentsForm agentsForm = new SnmpAgentsForm();
        agentsForm.ShowDialog();
    }

    /// <summary>
    /// Updates the SNMP config object from the user interface
    /// </summary>
    private void UpdateSNMPConfig()
    {
        // The values are copied from the controls into RuntimeSettings; nothing is kept if this
        // method is not called.
        RuntimeSettings.MonitorSNMP = _monitorSNMPCheckBox.Checked;
        RuntimeSettings.SNMPAgentVariableKeysForDisplay = GetSelectedSNMPAgentVariableKeys();
        RuntimeSettings.SendSNMPNotifications = _sendSNMPNotificationsCheckBox.Checked;

        // The list is rebuilt from the notification rows each time, so removed rows drop out and
        // their order follows the list view.
        List<SNMPNotification> notifications = new List<RalleZa.Types.SNMPNotification>();

        foreach (ListViewItem row in listViewSoftware.Items)
        {
            // Rows whose Tag is not an SNMPNotification are skipped instead of stored as null.
            SNMPNotification notification = row.Tag as SNMPNotification;
            if (notification != null)
            {
                notifications.Add(notification);
            }
        }

        RuntimeSettings.SNMPNotifications = notifications;
    }

    /// <summary>
    /// Retrieves the variables from the user interface
    /// </summary>
    /// <returns>List object containing the keys of the selected variables</returns>
    private List<string> GetSelectedSNMPAgentVariableKeys()
    {
        List<string> variablesToAdd = new List<string>();

        foreach (TreeNode monitoringConfigurationNode in treeViewComponents.Nodes)
        {
            // Every top-level node is expected to carry an SNMPConfigAgent and every child an
            // SNMPConfigAgentVariable; another Tag type throws an invalid cast.
            SNMPConfigAgent agent = (SNMPConfigAgent)monitoringConfigurationNode.Tag;

            foreach (TreeNode variableNode in monitoringConfigurationNode.Nodes)
            {
                SNMPConfigAgentVariable variable = (SNMPConfigAgentVariable)variableNode.Tag;

                if (variableNode.Checked)
                {
                    // The stored key is an MD5 hash of the agent identifier, a fixed separator and
                    // the variable identifier, so the same pair always maps to the same key across
                    // loads.
                    string hashedstring = Encryption.HashStringMD5(agent.Identifier + StringLookup.Get(-1110274188) + variable.Identifier);

                    variablesToAdd.Add(hashedstring);
                }
            }
        }

        return variablesToAdd;
    }

    /// <summary>
    /// Update the SNMP user interface from the monitoring configuration
    /// </summary>
    private void UpdateSNMPConfigForm()
    {
        _monitorSNMPCheckBox.Checked = RuntimeSettings.MonitorSNMP;

        // BeginUpdate and EndUpdate bracket the rebuild so the tree repaints once instead of once
        // per node.
        treeViewComponents.BeginUpdate();
        treeViewComponents.Nodes.Clear();

        //Populate the tree view
        List<SNMPConfigAgent> agents = RuntimeSettings.SNMPAgents;

        foreach (SNMPConfigAgent agent in agents)
        {
            // Keys are not removed here (removeOnFirstMatch is false), because the stored list is
            // only read during a plain load.
            SelectVariablesToMonitor(agent, RuntimeSettings.SNMPAgentVariableKeysForDisplay, false);
        }

        //Refresh the check state of parent nodes. E.g. a agent check state will be partially checked
        //if some but not all of their variables are checked
        if (treeCheckBehaviour != null)
        {
            // Parent nodes are refreshed after all children are set, so an agent with some checked
            // variables shows as partly checked.
            treeCheckBehaviour.RefreshCheckState();
        }

        treeViewComponents.EndUpdate();

        // The notification list is loaded after the tree, and UpdateSNMPButtons runs last so
        // control states match the loaded values.
        LoadSNMPSettingsNotificationsSectionFromRuntimeSettings();
        UpdateSNMPButtons();
    }

    private void LoadSNMPSettingsNotificationsSectionFromRuntimeSettings()
    {
        // The list is cleared first so reloading never doubles the rows.
        listViewSoftware.Items.Clear();
        _sendSNMPNotificationsCheckBox.Checked = RuntimeSettings.SendSNMPNotifications;

        foreach (SNMPNotification row in RuntimeSettings.SNMPNotifications)
        {
            AddSNMPNotification(row);
        }
    }

    /// <summary>
    /// Rebuilds the SNMP tree view, keeping the currently checked variables
    /// </summary>
    private void SelectVariablesInSNMPConfigForm()
    {
        // isLoading2 is set while the tree is rebuilt so check changes made by the rebuild can be
        // told apart from user changes.
        isLoading2 = true;
        // The current checks are read before the tree is cleared, since they are lost once the
        // nodes are removed.
        List<string> variables = GetSelectedSNMPAgentVariableKeys();

        treeViewComponents.BeginUpdate();
        treeViewComponents.Nodes.Clear();

        //Populate the tree view
        List<SNMPConfigAgent> agents = RuntimeSettings.SNMPAgents;

        foreach (SNMPConfigAgent agent in agents)
        {
            // Each agent removes the keys it matches, so after the loop the list holds only keys
            // with no agent or variable left to match them.
            variables = SelectVariablesToMonitor(agent, variables, true);
        }

        //Refresh the check state of parent nodes. E.g. a agent check state will be partially checked
        //if some but not all of their variables are checked
        if (treeCheckBehaviour != null)
        {
            treeCheckBehaviour.RefreshCheckState();
        }

        treeViewComponents.EndUpdate();
        isLoading2 = false;

        //If any items that were missing from the UI, show the Save button
        if (variables.Count > 0)
        {
            // A selection that could not be restored means the saved settings differ from what the
            // tree now shows, so the save panel is refreshed.
            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Selects the specified variables in the monitoring configuration user interface
    /// </summary>
    /// <param name="agent">An agent object</param>
    /// <param name="variableKeysToSelect">List of keys of the variables to select</param>
    /// <param name="removeOnFirstMatch">Should only first founds matches be removed from the list</param>
    /// <returns>List of keys that weren't selected</returns>
    private List<string> SelectVariablesToMonitor(SNMPConfigAgent agent, List<string> variableKeysToSelect, bool removeOnFirstMatch)
    {
        // A null agent adds no node and returns the key list unchanged.
        if (agent == null)
        {
            return variableKeysToSelect;
        }

        //Only add agents with monitored variables
        if (agent.Variables != null && agent.Variables.Count > 0)
        {
            //Add the agent node
            TreeNode agentNode = treeViewComponents.Nodes.Add(agent.Name);
            agentNode.Tag = agent;
            // Agent nodes use image 0; variable nodes below use image 4.
            agentNode.SelectedImageIndex = agentNode.ImageIndex = 0;

            //Add variable nodes
            if (agent.Variables != null)
            {
                foreach (SNMPConfigAgentVariable variable in agent.Variables)
                {
                    TreeNode variableNode = agentNode.Nodes.Add(variable.Name);
                    variableNode.Tag = variable;
                    variableNode.SelectedImageIndex = variableNode.ImageIndex = 4;

                    string hashedstring = Encryption.HashStringMD5(agent.Identifier + StringLookup.Get(-1110274188) + variable.Identifier);

                    //Check agent variables based on their identifier
                    if (variableKeysToSelect != null && variableKeysToSelect.Contains(hashedstring))
                    {
                        variableNode.Checked = true;

                        //Remove the variable from the list of missing variables
                        if (removeOnFirstMatch)
                        {
                            // Removal only removes the first equal entry; a key that appears twice
                            // stays in the list once.
                            variableKeysToSelect.Remove(hashedstring);
                        }
                    }
                }
            }
        }

        return variableKeysToSelect;
    }

    /// <summary>
    /// Updates the SNMP controls from the state of the MonitorSNMPCheckBox
    /// </summary>
    private void UpdateSNMPButtons()
    {
        treeViewComponents.Visible = _monitorSNMPCheckBox.Checked;
        _snmpBottomPanel.Visible = _monitorSNMPCheckBox.Checked;
        _sendSNMPNotificationsCheckBox.Enabled = _monitorSNMPCheckBox.Checked;

        // Turning SNMP monitoring off also clears SNMP notifications, so notifications are never
        // left on without monitoring.
        if (_monitorSNMPCheckBox.Checked == false)
        {
            _sendSNMPNotificationsCheckBox.Checked = false;
        }

        // The notification list and its buttons follow the notifications checkbox; edit needs
        // exactly one selected row and remove at least one.
        listViewSoftware.Enabled = _sendSNMPNotificationsCheckBox.Checked;
        _addSNMPNotificationButton.Enabled = _sendSNMPNotificationsCheckBox.Checked;
        _editSNMPNotificationButton.Enabled = _sendSNMPNotificationsCheckBox.Checked && listViewSoftware.SelectedItems.Count == 1;
        _removeSNMPNotificationButton.Enabled = _sendSNMPNotificationsCheckBox.Checked && listViewSoftware.SelectedItems.Count > 0;
    }

    /// <summary>
    /// Fires when the add notification button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnAddSNMPNotificationClick(object sender, EventArgs e)
    {
        using SnmpNotificationDialog notificationDialog = new SnmpNotificationDialog();
        // The new notification is added only when the dialog returns OK.
        if (notificationDialog.ShowDialog() == DialogResult.OK)
        {
            AddSNMPNotification(notificationDialog.GetNotification());
            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Adds a notification to the list
    /// </summary>
    private void AddSNMPNotification(SNMPNotification notification)
    {
        if (notification == null)
        {
            return;
        }

        // Agent and variable are looked up again from RuntimeSettings, so a notification for an
        // agent or variable that no longer exists still gets a row.
        SNMPConfigAgent agent;
        SNMPConfigAgentVariable variable;
        FindAgentAndVariable(notification, out agent, out variable);

        // Image 3 marks a notification whose agent or variable was not found; image 5 marks one
        // that resolved.
        int imgIndex = (agent == null || variable == null) ? 3 : 5;
        string resultValue = notification.Value;

        // Values of any type other than INTEGER are wrapped with the same text on both sides;
        // INTEGER values and unresolved variables are shown bare.
        if (variable != null && variable.Type != null && variable.Type.Id != SNMPConfigVariableType.INTEGER.Id)
        {
            resultValue = StringLookup.Get(-1110268777) + resultValue + StringLookup.Get(-1110268777);
        }

        // The row text is built from fixed texts, the variable name, the agent name, the
        // comparator in lower case and the value; missing names use the same fallback text.
        ListViewItem newItemRow = listViewSoftware.Items.Add(StringLookup.Get(-1110256893) + 
                                                                            ((variable == null)? StringLookup.Get(-1110249917) : variable.Name) 
                                                                            + StringLookup.Get(-1110256878) + 
                                                                            ((agent == null)? StringLookup.Get(-1110249917) : agent.Name) 
                                                                            + StringLookup.Get(-1110256791) + 
                                                                            notification.Comparator.ToString().ToLower() 
                                                                            + StringLookup.Get(-1110263653) + 
                                                                            resultValue, 
                                                                            imgIndex);

        newItemRow.Tag = notification;
    }

    /// <summary>
    /// Finds the agent and the variable that a notification refers to
    /// </summary>
    /// <param name="notification">Notification to look up</param>
    /// <param name="agent">Found agent or null</param>
    /// <param name="variable">Found variable or null</param>
    private static void FindAgentAndVariable(SNMPNotification notification, out SNMPConfigAgent agent, out SNMPConfigAgentVariable variable)
    {
        // Both outputs start as null so every early return leaves a defined result.
        agent = null;
        variable = null;

        List<SNMPConfigAgent> agents = RuntimeSettings.SNMPAgents;

        if (agents != null)
        {
            foreach (SNMPConfigAgent configAgent in agents)
            {
                // Only the first agent with a matching identifier is searched; a later agent with
                // the same identifier is never looked at.
                if (configAgent.Identifier == notification.AgentIdentifier)
                {
                    agent = configAgent;

                    foreach (SNMPConfigAgentVariable agentVariable in configAgent.Variables)
                    {
                        if (agentVariable.Identifier == notification.VariableIdentifier)
                        {
                            variable = agentVariable;
                            return;
                        }
                    }

                    // A matching agent with no matching variable returns the agent with variable
                    // still null.
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Fires when the SendSNMPNotifications option is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnSendSNMPNotificationsCheckedChanged(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        UpdateSNMPButtons();
    }

    /// <summary>
    /// Fires when the selection of the notifications list is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnSNMPNotificationSelectionChanged(object sender, EventArgs e)
    {
        UpdateSNMPButtons();
    }

    /// <summary>
    /// Fires when the remove notification button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnRemoveSNMPNotificationClick(object sender, EventArgs e)
    {
        // The setup panel is refreshed once per removed row; with nothing selected it is not
        // refreshed at all.
        foreach (ListViewItem item in listViewSoftware.SelectedItems)
        {
            listViewSoftware.Items.Remove(item);
            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Fires when the edit notification button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnEditSNMPNotificationClick(object sender, EventArgs e)
    {
        EditSelectedSNMPNotification();
    }

    /// <summary>
    /// Edits the selected notification
    /// </summary>
    private void EditSelectedSNMPNotification()
    {
        if (listViewSoftware.SelectedItems.Count == 1)
        {
            // The Tag is passed with as, so a row without an SNMPNotification opens the dialog
            // with null.
            using SnmpNotificationDialog notificationDialog = new SnmpNotificationDialog(listViewSoftware.SelectedItems[0].Tag as SNMPNotification);
            if (notificationDialog.ShowDialog() == DialogResult.OK)
            {
                EditSNMPNotification(notificationDialog.GetNotification());
                UpdateSetupPanel();
            }
        }
    }

    private void EditSNMPNotification(SNMPNotification notification)
    {
        if (notification == null)
        {
            return;
        }

        // The edit is written to the single selected row, so it is dropped if the selection is no
        // longer exactly one.
        if (listViewSoftware.SelectedItems.Count != 1)
        {
            return;
        }

        SNMPConfigAgent agent;
        SNMPConfigAgentVariable variable;
        FindAgentAndVariable(notification, out agent, out variable);

        int imgIndex = (agent == null || variable == null) ? 3 : 5;
        string resultValue = notification.Value;

        // The display rules match AddSNMPNotification so an edited row reads the same as a newly
        // added one.
        if (variable != null && variable.Type != null && variable.Type.Id != SNMPConfigVariableType.INTEGER.Id)
        {
            resultValue = StringLookup.Get(-1110268777) + resultValue + StringLookup.Get(-1110268777);
        }

        listViewSoftware.SelectedItems[0].Text = StringLookup.Get(-1110256893) + ((variable == null) ? StringLookup.Get(-1110249917) : variable.Name)
                                                                            + StringLookup.Get(-1110256878) +
                                                                            ((agent == null) ? StringLookup.Get(-1110249917) : agent.Name)
                                                                            + StringLookup.Get(-1110256791) +
                                                                            notification.Comparator.ToString().ToLower()
                                                                            + StringLookup.Get(-1110263653) + resultValue;
        listViewSoftware.SelectedItems[0].ImageIndex = imgIndex;
        // The Tag is replaced so UpdateSNMPConfig stores the edited notification.
        listViewSoftware.SelectedItems[0].Tag = notification;
    }

    /// <summary>
    /// Fires when a notification is double clicked
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnSNMPNotificationDoubleClick(object sender, EventArgs e)
    {
        EditSelectedSNMPNotification();
    }

    #endregion

    #region Windows Server Backup

    /// <summary>
    /// Update the Windows Server Backup options from the monitoring configuration
    /// </summary>
    private void LoadMonitoringConfigForWindowsServerBackup()
    {
        _monitorWindowsServerBackupCheckBox.Checked = RuntimeSettings.MonitorWindowsServerBackup;
        // The dependent controls are updated after the checkbox is set so they reflect the loaded
        // state.
        UpdateWindowsServerBackupControlsForStateChange();
    }

    /// <summary>
    /// Updates the monitoring configuration with the Windows Server Backup properties.
    /// </summary>
    private void UpdateWindowsServerBackupMonitorConfig()
    {
        // Every backup setting is stored as false on a non-server operating system, whatever the
        // checkboxes show.
        RuntimeSettings.MonitorWindowsServerBackup = (DataFactory.IsServerOperatingSystem() && _monitorWindowsServerBackupCheckBox.Checked);
        RuntimeSettings.SendNotificationOnBackupFailure = (DataFactory.IsServerOperatingSystem() && loginProviderFailedNotifyCheckBox.Checked);
        RuntimeSettings.SendNotificationOnBackupSuccess = (DataFactory.IsServerOperatingSystem() && loginProviderSuccessNotifyCheckBox.Checked);
    }

    /// <summary>
    /// Updates the controls when the WSB monitor option is changed
    /// </summary>
    private void UpdateWindowsServerBackupControlsForStateChange()
    {
        //If this is not a server operating system, disable and check off the checkbox for monitoring Windows Server Backup
        if (!DataFactory.IsServerOperatingSystem())
        {
            // On a non-server system the whole section is hidden, cleared and disabled, and the
            // method returns before the requirements button is touched.
            _windowsServerBackupSettingsTableLayoutPanel.Visible = false;
            _monitorWindowsServerBackupCheckBox.Checked = false;
            _monitorWindowsServerBackupCheckBox.Enabled = false;

            loginProviderFailedNotifyCheckBox.Enabled = false;
            loginProviderFailedNotifyCheckBox.Checked = false;

            loginProviderSuccessNotifyCheckBox.Enabled = false;
            loginProviderSuccessNotifyCheckBox.Checked = false;
            return;
        }

        //Enable the notification options when Windows Server Backup is monitored
        if (_monitorWindowsServerBackupCheckBox.Checked)
        {
            // Turning monitoring on reloads the notification flags from RuntimeSettings, so
            // earlier unsaved checks on these boxes are replaced by the stored values.
            loginProviderFailedNotifyCheckBox.Enabled = true;
            loginProviderSuccessNotifyCheckBox.Enabled = true;
            loginProviderFailedNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnBackupFailure;
            loginProviderSuccessNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnBackupSuccess;
        }
        else
        {
            // Turning monitoring off clears both notification flags so they are not saved as on.
            loginProviderFailedNotifyCheckBox.Enabled = false;
            loginProviderSuccessNotifyCheckBox.Enabled = false;
            loginProviderFailedNotifyCheckBox.Checked = false;
            loginProviderSuccessNotifyCheckBox.Checked = false;
        }

        // The requirements check can only run while backup monitoring is checked.
        _wsbCheckRequirementsButton.Enabled = _monitorWindowsServerBackupCheckBox.Checked;
    }

    /// <summary>
    /// Fires when the WSB monitor option is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void UpdateWindowsServerBackupControlsForOptionCheckChangedEvent(object sender, EventArgs e)
    {
        //Update the controls
        UpdateWindowsServerBackupControlsForStateChange();

        //If the OptionsChanged, the Save Button is Visible
        UpdateSetupPanel();
    }

    /// <summary>
    /// Fires when the WSBCheckRequirements button clicked
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void UpdateWindowsServerBackupControlsForExecuteChecks(object sender, EventArgs e)
    {

        //Show the please wait page
        bool showWaitPage = !loadingForm.Visible;
        // showWaitPage records whether the loading form was already up, so it is only hidden here
        // if this handler showed it.
        try
        {
            loadingForm.ShowBusy(StringLookup.Get(-1110256784));
            loadingForm.Show();

            // The form is disabled and DoEvents lets the wait form paint before the checks block
            // the UI thread.
            Enabled = false;

            Application.DoEvents();

            //check if impersionating
            if (RuntimeSettings.PowerShellUserImpersonation == false || String.IsNullOrWhiteSpace(RuntimeSettings.PowerShellUserImpersonationUsername))
            {
                // The checks need PowerShell impersonation to be on with a user name in
                // RuntimeSettings; otherwise the error message is shown through the catch.
                throw new Exception(StringLookup.Get(-1110256731));
            }

            // The credentials come from the impersonation text boxes, not from RuntimeSettings, so
            // unsaved values are what get checked.
            RequirementChecks.ExecuteChecks(textBoxPowerShellUserImpersonationDomain.Text, textBoxPowerShellUserImpersonationUsername.Text, RalleZa.Configuration.SecureTextBox.GetSecureText(secureTextBoxPowerShellUserImpersonationPassword.SecureText));

            // The form is enabled again before the message box so the dialog has a usable owner
            // afterwards.
            Enabled = true;

            //Hide the splash screen
            if (showWaitPage)
            {
                loadingForm.Hide();
            }

            MessageBox.Show(StringLookup.Get(-1110256668), StringLookup.Get(-1110248259), MessageBoxButtons.OK, MessageBoxIcon.Information);

        }
        catch (Exception ex)
        {
            // Every failure path also re-enables the form and hides the wait page it opened.
            Enabled = true;

            //Hide the splash screen
            if (showWaitPage)
            {
                loadingForm.Hide();
            }

            MessageBox.Show(ex.Message, StringLookup.Get(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }


    #endregion

    #region Windows Services

    /// <summary>
    /// Fires when the NotifyWhenServicesChange option is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnNotifyWhenServicesChangeCheckedChanged(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        UpdateWindowsServicesControlsForStateChange();
    }

    /// <summary>
    /// Updates the controls when the NotifyWhenServicesChange button is changed
    /// </summary>
    private void UpdateWindowsServicesControlsForStateChange()
    {
        // The description and the service list are usable only while service-stop notification is
        // on.
        _servicesDescriptionTextBox.ReadOnly = !_notifyWhenServicesChangeCheckBox.Checked;
        _servicesDescriptionTextBox.Enabled = _notifyWhenServicesChangeCheckBox.Checked;
        listViewScheduledTasks.Enabled = (_notifyWhenServicesChangeCheckBox.Checked);
    }


    /// <summary>
    /// Update the excluded services from the monitoring configuration
    /// </summary>
    private void LoadMonitoringConfigForWindowsServices(bool refresh)
    {
        //load from the dialog
        if (refresh)
        {
            // A refresh reloads the option from RuntimeSettings; without refresh the current
            // checkbox is kept.
            _notifyWhenServicesChangeCheckBox.Checked = RuntimeSettings.SendNotificationOnServiceStop;
        }

        //track the checkedstates so they can be retained 
        Hashtable checkedState = new Hashtable();
        //Capture the current State
        if (!refresh)
        {
            // Without refresh the current checks are kept by ServiceController, so rebuilding the
            // list keeps the user's unsaved choices.
            foreach (ListViewItem service in listViewScheduledTasks.Items)
            {
                ServiceController controller = service.Tag as ServiceController;

                if (controller != null)
                {
                    checkedState[controller] = service.Checked;
                }
            }
        }


        listViewScheduledTasks.BeginUpdate();

        //Populate the ExcludedServices
        listViewScheduledTasks.Items.Clear();

        // Only services checked in listViewAccounts are copied into this list.
        foreach (ListViewItem windowsService in listViewAccounts.Items)
        {
            if (windowsService.Checked)
            {
                // A service is checked by default; on refresh it is unchecked when its name is in
                // the excluded list.
                bool serviceChecked = true;

                ServiceController exlSc = windowsService.Tag as ServiceController;

                if (exlSc != null)
                {
                    if (refresh)
                    {
                        foreach (string serviceName in RalleZa.Service.Configuration.RuntimeSettings.ServicesExcludedFromNotifications)
                        {
                            // The name match ignores case and surrounding spaces.
                            if (exlSc.ServiceName.Trim().ToLower() == serviceName.Trim().ToLower())
                            {
                                serviceChecked = false;
                            }
                        }
                    }
                    else if (checkedState.ContainsKey(exlSc))
                    {
                        // A service not in the captured state keeps the default of checked.
                        serviceChecked = (bool)checkedState[exlSc];
                    }
                }

                AddExcludedWindowService(windowsService, serviceChecked);
            }
        }

        //Change the column to view all the services
        listViewScheduledTasks.EndUpdate();
    }

    /// <summary>
    /// Adds a windows services to the excluded services list
    /// </summary>
    /// <param name="windowsServiceToAdd">A windows service item</param>
    /// <param name="toBeChecked">Should the item be checked</param>
    private void AddExcludedWindowService(ListViewItem windowsServiceToAdd, bool toBeChecked)
    {
        if (windowsServiceToAdd == null)
        {
            return;
        }

        //Add the service
        ListViewItem newService = listViewScheduledTasks.Items.Add(windowsServiceToAdd.Text, 6);

        //Add the subitem
        newService.SubItems.Add(windowsServiceToAdd.SubItems[1]);
        // The source row must have at least three columns; fewer makes SubItems[2] throw.
        newService.SubItems.Add(windowsServiceToAdd.SubItems[2]);

        //Mark it as checked
        newService.Checked = toBeChecked;
        // The Tag is shared with the source row so ServiceController lookups find the same object.
        newService.Tag = windowsServiceToAdd.Tag;
    }

    /// <summary>
    /// Fires when a service is checked or unchecked
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnServiceItemChecked(object sender, ItemCheckedEventArgs e)
    {
        // The save panel is refreshed only while _recursiveEvents is set, so checks made during a
        // rebuild do not mark the settings as changed.
        if (_recursiveEvents)
        {
            UpdateSetupPanel();
        }
    }

    #endregion

    #region ZenDesk

    /// <summary>
    /// Fires when the selection is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnTabSelectionChanged(object sender, EventArgs e)
    {
        TrackTabSelection();
    }

    /// <summary>
    /// Fires when the ZENTwoFactorAuthentication checkbox is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnZenDeskTwoFactorAuthenticationChanged(object sender, EventArgs e)
    {
        UpdateControlStates();
        UpdateSetupPanel();
    }


    /// <summary>
    /// Fires when the ZENEndPointComboBox value is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnZenDeskEndPointChanged(object sender, EventArgs e)
    {
        UpdateControlStates();
        UpdateSetupPanel();
    }

    /// <summary>
    /// Fires when the ZENTokenAuthenticationOption radiobox is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnZenDeskTokenAuthenticationChanged(object sender, EventArgs e)
    {
        UpdateControlStates();
        UpdateSetupPanel();
    }

    /// <summary>
    /// Fires when the SendTestDataButton is clicked
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnSendTestDataClick(object sender, EventArgs e)
    {
        try
        {
            // The button is disabled during the synchronous ticket call and enabled again on both
            // the success and the failure path.
            _sendTestDataButton.Enabled = false;
            // Authentication
            if (string.IsNullOrWhiteSpace(textBoxZendeskSubdomain.Text))
            {
                // Every missing field is reported through an exception so all validation messages
                // share the catch block.
                throw new Exception(StringLookup.Get(-1110256683));
            }

            if (string.IsNullOrWhiteSpace(textBoxZendeskEmail.Text))
            {
                throw new Exception(StringLookup.Get(-1110257092));
            }
            if (string.IsNullOrWhiteSpace(RalleZa.Configuration.SecureTextBox.GetSecureText(secureTextBoxZendeskPassword.SecureText)))
            {
                // The message names the missing credential as a token or a password, following the
                // token radio button.
                throw new Exception(string.Format(StringLookup.Get(-1110257050), radioButtonZendeskUseAPIToken.Checked ? StringLookup.Get(-1110257072) : StringLookup.Get(-1110257085)));
            }

            // Ticket
            if (string.IsNullOrWhiteSpace(textBoxZendeskName.Text))
            {
                throw new Exception(StringLookup.Get(-1110256992));
            }

            if (string.IsNullOrWhiteSpace(textBoxZendeskUsername.Text))
            {
                throw new Exception(StringLookup.Get(-1110257007));
            }

            // The same username and secret feed either token or basic authentication, chosen by
            // the token radio button; the proxy settings come from the form.
            var zendeskConnection = new ZenDeskConnection
                (textBoxZendeskSubdomain.Text,
                radioButtonZendeskUseAPIToken.Checked
                ? ZenDeskAuthentication.GetNewTokenAuthentication(textBoxZendeskUsername.Text, RalleZa.Configuration.SecureTextBox.GetSecureText(secureTextBoxZendeskPassword.SecureText))
                : ZenDeskAuthentication.GetNewBasicAuthentication(textBoxZendeskUsername.Text, RalleZa.Configuration.SecureTextBox.GetSecureText(secureTextBoxZendeskPassword.SecureText)),
                useDefaultProxyRadio.Checked,
                BuildProxySettings()
                );

            // A real ticket is created with the entered subject and address, so a successful test
            // leaves a ticket on the service.
            zendeskConnection.CreateTicketSync
                (textBoxZendeskName.Text,
                textBoxZendeskEmail.Text,
                StringLookup.Get(-1110256900),
                StringLookup.Get(-1110256946),
                NotificationPriority.Normal,
                null);

            MessageBox.Show(StringLookup.Get(-1110257359), StringLookup.Get(-1110277886), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            _sendTestDataButton.Enabled = true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, StringLookup.Get(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            _sendTestDataButton.Enabled = true;
        }
    }

    /// <summary>
    /// Shows that the settings have changed
    /// </summary>
    private void NotifySettingsChanged()
    {
        UpdateSetupPanel();
    }
    #endregion


    #region SCOM

    /// <summary>
    /// Fires when the UsingWindowsAuthentication option is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void UpdateSCOMConnectionControlsForStateChange(object sender, EventArgs e)
    {
        // With Windows authentication the domain, user and password are made read-only, but their
        // text is kept and still saved.
        _domainTextBox.ReadOnly = _usingWindowsAuthenticationCheckBox.Checked;
        _nameTextBox.ReadOnly = _usingWindowsAuthenticationCheckBox.Checked;
        _passwordTextBox.ReadOnly = _usingWindowsAuthenticationCheckBox.Checked;

        UpdateSetupPanel();
    }

    /// <summary>
    /// Fires when the TestConnection button is pressed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnTestSCOMConnectionClick(object sender, EventArgs e)
    {
        //Show the wait form?
        bool showWaitForm = !loadingForm.Visible;

        // showWaitForm records whether the loading form was already up, so it is only hidden here
        // if this handler showed it.
        try
        {
            loadingForm.ShowBusy(StringLookup.Get(-1110257381));
            loadingForm.Show();

            Enabled = false;
            Application.DoEvents();

            // Windows authentication sends only the server; otherwise domain, user and the secure
            // password are passed as well.
            var connectionDetails = _usingWindowsAuthenticationCheckBox.Checked
                                ? new ConnectionDetails(_serverTextBox.Text)
                                : new ConnectionDetails(_serverTextBox.Text, _domainTextBox.Text, _nameTextBox.Text, _passwordTextBox.SecureText);

            Manager.TestConnection(connectionDetails);

            Enabled = true;

            //Hide the splash screen
            if (showWaitForm)
            {
                loadingForm.Hide();
            }

            MessageBox.Show(StringLookup.Get(-1110254035), StringLookup.Get(-1110257340), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        catch (SDKMissingException ex)
        {
            // A missing SDK gets a longer message built from several fixed texts after the
            // exception text.
            Enabled = true;

            //Hide the splash screen
            if (showWaitForm)
            {
                loadingForm.Hide();
            }

            string message = ex.Message;
            message += StringLookup.Get(-1110257326);
            message += StringLookup.Get(-1110257160);
            message += StringLookup.Get(-1110257561);
            message += StringLookup.Get(-1110257518);
            message += StringLookup.Get(-1110257423);
            message += StringLookup.Get(-1110298860);
            message += StringLookup.Get(-1110298703);
            message += StringLookup.Get(-1110299090);

            MessageBox.Show(message, StringLookup.Get(-1110257340), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
            // All failure paths re-enable the form and hide the wait form it opened before showing
            // the error.
            Enabled = true;

            //Hide the splash screen
            if (showWaitForm)
            {
                loadingForm.Hide();
            }

            MessageBox.Show(ex.Message, StringLookup.Get(-1110257340), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Fires when the checked state of the MonitorSCOMCheckBox is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnMonitorSCOMCheckedChanged(object sender, EventArgs e)
    {
        // UpdateSCOMNotificationFlags reloads the flags from RuntimeSettings when turned on, so
        // unsaved flag edits are replaced.
        _scomSettingsPanel.Visible = _monitorSCOMCheckBox.Checked;
        UpdateSCOMNotificationFlags();
        UpdateSetupPanel();
    }

    /// <summary>
    /// Updates the SCOM config object from the user interface
    /// </summary>
    private void UpdateSCOMConfig()
    {
        RuntimeSettings.MonitorSCOM = _monitorSCOMCheckBox.Checked;
        RuntimeSettings.SCOMServerName = _serverTextBox.Text;
        RuntimeSettings.SCOMWindowsAuthentication = _usingWindowsAuthenticationCheckBox.Checked;
        RuntimeSettings.SCOMDomain = _domainTextBox.Text;
        RuntimeSettings.SCOMUsername = _nameTextBox.Text;
        // The password is read from the secure text box and stored as plain text in
        // RuntimeSettings.
        RuntimeSettings.SCOMPassword = RalleZa.Configuration.SecureTextBox.GetSecureText(_passwordTextBox.SecureText);
        RuntimeSettings.SendNotificationOnSCOMAlerts = eraFailedNotifyCheckBox.Checked;
        RuntimeSettings.SendNotificationOnSCOMWarnings = eraSuccessNotifyCheckBox.Checked;
    }

    /// <summary>
    /// Update the SCOM user interface from the monitoring configuration
    /// </summary>
    private void LoadMonitoringConfigForSCOM()
    {
        // The checkbox is set first because UpdateSCOMNotificationFlags reads it to decide whether
        // to load the flags.
        bool monitorSCOM = RuntimeSettings.MonitorSCOM;
        _monitorSCOMCheckBox.Checked = monitorSCOM;
        _serverTextBox.Text = RuntimeSettings.SCOMServerName;
        _usingWindowsAuthenticationCheckBox.Checked = RuntimeSettings.SCOMWindowsAuthentication;
        _domainTextBox.Text = RuntimeSettings.SCOMDomain;
        _nameTextBox.Text = RuntimeSettings.SCOMUsername;
        _passwordTextBox.SecureText = RalleZa.Configuration.SecureTextBox.SetSecureString(RuntimeSettings.SCOMPassword);

        UpdateSCOMNotificationFlags();
    }

    /// <summary>
    /// Updates the warning and critical option of SCOM alert notification
    /// </summary>
    private void UpdateSCOMNotificationFlags()
    {
        // Turning SCOM off clears both flags so they are saved as off.
        if (_monitorSCOMCheckBox.Checked)
        {
            eraFailedNotifyCheckBox.Enabled = true;
            eraSuccessNotifyCheckBox.Enabled = true;
            eraFailedNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnSCOMAlerts;
            eraSuccessNotifyCheckBox.Checked = RuntimeSettings.SendNotificationOnSCOMWarnings;
        }
        else
        {
            eraFailedNotifyCheckBox.Enabled = false;
            eraSuccessNotifyCheckBox.Enabled = false;
            eraFailedNotifyCheckBox.Checked = false;
            eraSuccessNotifyCheckBox.Checked = false;
        }
    }

    #endregion

    #region HyperV

    /// <summary>
    /// Update the HyperV using the hyper-v manager
    /// </summary>
    private void LoadMonitoringConfigForHyperV()
    {
        var monitorHyperV = RuntimeSettings.MonitorHyperV;

        _monitorHyperVCheckbox.Checked = monitorHyperV;

        // With Hyper-V monitoring off at load, its checkbox is disabled and the V1 tab removed, so
        // it cannot be turned on from this form.
        if (!monitorHyperV)
        {
            _monitorHyperVCheckbox.Enabled = false;

            // Remove the V1 tab page
            mainTabControl.TabPages.Remove(_hyperVSettingsV1TabPage);

            // Disable V2 stuff
            _criticalOnReplicationCheckBox.Enabled = false;
            _warningOnReplicationCheckBox.Enabled = false;
            _criticalOnReplicationCheckBox.Checked = false;
            _warningOnReplicationCheckBox.Checked = false;


            // Hide V1 Stuff
            _v1Panel.Visible = false;
        }
        else
        {
            // Replication flags are loaded only on V2; other versions show the V1 panel and keep
            // replication disabled and cleared.
            if (HyperVManager.IsV2())
            {
                _criticalOnReplicationCheckBox.Checked = RuntimeSettings.SendNotificationOnHyperVReplicationCritical;
                _warningOnReplicationCheckBox.Checked = RuntimeSettings.SendNotificationOnHyperVReplicationWarning;

                // Hide V1 Stuff
                _v1Panel.Visible = false;
            }
            else
            {
                // Disable V2 Stuff
                _criticalOnReplicationCheckBox.Enabled = false;
                _warningOnReplicationCheckBox.Enabled = false;
                _criticalOnReplicationCheckBox.Checked = false;
                _warningOnReplicationCheckBox.Checked = false;

                // Show V1 Stuff
                _v1Panel.Visible = true;
            }
        }
    }

    /// <summary>
    /// Updates the options dialog when the options monitor hyper-v checkbox is changed
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnMonitorHyperVCheckedChanged(object sender, EventArgs e)
    {
        var monitorHyperV = _monitorHyperVCheckbox.Checked;

        if (!monitorHyperV)
        {
            // Unchecking Hyper-V also disables its checkbox, so it cannot be checked again on this
            // form.
            _monitorHyperVCheckbox.Enabled = false;
        }

        var IsV2 = HyperVManager.IsV2();

        // Show appropriate controls
        if (monitorHyperV && IsV2)
        {
            _v1Panel.Visible = false;

            // Show V2 Stuff
            _criticalOnReplicationCheckBox.Enabled = true;
            _warningOnReplicationCheckBox.Enabled = true;
        }
        else
        {
            // The V1 panel is shown whenever the V2 branch is not taken, including when monitoring
            // has just been turned off.
            _v1Panel.Visible = true;

            // Disable V2 Stuff
            _criticalOnReplicationCheckBox.Enabled = false;
            _warningOnReplicationCheckBox.Enabled = false;
            _criticalOnReplicationCheckBox.Checked = false;
            _warningOnReplicationCheckBox.Checked = false;
        }

        UpdateSetupPanel();
    }

    /// <summary>
    /// Updates the HyperV config object from the user interface
    /// </summary>
    private void UpdateHyperVConfig()
    {
        // Replication flags are saved as shown; the load and change handlers clear them whenever
        // they do not apply.
        RuntimeSettings.MonitorHyperV = _monitorHyperVCheckbox.Checked;

        RuntimeSettings.SendNotificationOnHyperVReplicationCritical = _criticalOnReplicationCheckBox.Checked;
        RuntimeSettings.SendNotificationOnHyperVReplicationWarning = _warningOnReplicationCheckBox.Checked;
    }

    #endregion HyperV

    #region General Control Events To Update Save Button

    private void OnActiveProcessesCheckedChanged(object sender, EventArgs e)
    {
        _activeProcessMonitoringPanel.Enabled = _activeProcessesCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnCpuWarningCheckedChanged(object sender, EventArgs e)
    {
        _warningCPUPanel.Enabled = _cpuWarningCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumDiskFreePercentCheckedChanged(object sender, EventArgs e)
    {
        _minDiskPanel.Enabled = _minimumDiskFreePercentCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMaximumDiskSpaceUsedCheckedChanged(object sender, EventArgs e)
    {
        _maxDiskSpacelPanel.Enabled = _maximumDiskSpaceUsedMBCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumDriveSizeCheckedChanged(object sender, EventArgs e)
    {
        _driveSizePanel.Enabled = _minimumDriveSizeMBCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnPercentageFreeDiskSpaceCheckedChanged(object sender, EventArgs e)
    {
        _percentageFreePanel.Enabled = _percentageFreeDiskSpaceCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMbFreeDiskSpaceCheckedChanged(object sender, EventArgs e)
    {
        _mbFreePanel.Enabled = _mbFreeDiskSpaceCheckBox.Checked;
        UpdateSetupPanel();
    }

    /// <summary>
    /// Fires when ever a control has changed on the options dialog
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event arguments</param>
    private void OnCpuCriticalCheckedChanged(object sender, EventArgs e)
    {
        // The critical minutes control is enabled together with its panel.
        _criticalCPUPanel.Enabled = _criticalMinutesUpDown.Enabled = _cpuCriticalCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnAlwaysCheckMinimumDriveSizeCheckedChanged(object sender, EventArgs e)
    {
        _alwaysCheckDriveSizePanel.Enabled = _alwaysCheckMinimumDriveSizeCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMaximumTimeToRunWarningCheckedChanged(object sender, EventArgs e)
    {
        _maxProcTimeToRunWarningPanel.Enabled = _maximumTimeToRunWarningCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMaximumTimeToRunCriticalCheckedChanged(object sender, EventArgs e)
    {
        _maxProcTimeToRunCriticalPanel.Enabled = _maximumTimeToRunCriticalCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumMemoryFreeCheckedChanged(object sender, EventArgs e)
    {
        _memoryFreePanel.Enabled = _minimumMemoryFreeCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumMemoryAvailableCheckedChanged(object sender, EventArgs e)
    {
        _minimumMemoryAvailablePanel.Enabled = _minimumMemoryAvailableCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMaximumMemoryUsedCheckedChanged(object sender, EventArgs e)
    {
        _maxMemoryUsedPanel.Enabled = _maximumMemoryUsedMBCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumPageFileCheckedChanged(object sender, EventArgs e)
    {
        _minPagePanel.Enabled = _minimumPageFilePagesUsedPerSecondCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnPagesFreeCheckedChanged(object sender, EventArgs e)
    {
        _pagesFreePanel.Enabled = _pagesFreeCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumCPUFreeCheckedChanged(object sender, EventArgs e)
    {
        _cpuFreePanel.Enabled = _minimumCPUFreeCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumCPUAvailableCheckedChanged(object sender, EventArgs e)
    {
        _minimumCPUAvailablePanel.Enabled = _minimumCPUAvailableCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMaximumCPUUsedCheckedChanged(object sender, EventArgs e)
    {
        _maxCpuUsedPanel.Enabled = _maximumCPUUsedCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnMinimumDiskMBReadsCheckedChanged(object sender, EventArgs e)
    {
        _minimumMBReadsPanel.Enabled = _minimumDiskMBReadsPerSecondCheckBox.Checked;
        UpdateSetupPanel();
    }

    private void OnCriticalOnReplicationCheckedChanged(object sender, EventArgs e)
    {
        _hyperVCriticalReplicationStateAlertPanel.Enabled = _criticalOnReplicationCheckBox.Checked;

        UpdateSetupPanel();
    }

    private void OnWarningOnReplicationCheckedChanged(object sender, EventArgs e)
    {
        _hyperVWarnReplicationStateAlertPanel.Enabled = _warningOnReplicationCheckBox.Checked;

        UpdateSetupPanel();
    }

    private void OnNotifySiteStopCheckedChanged(object sender, EventArgs e)
    {
        _siteStopPanel.Enabled = checkBoxNotifySiteStop.Checked;

        UpdateSetupPanel();
    }

    private void OnNotifyPoolStopCheckedChanged(object sender, EventArgs e)
    {
        _poolStopPanel.Enabled = checkBoxNotifyPoolStop.Checked;

        UpdateSetupPanel();
    }
    #endregion
}
