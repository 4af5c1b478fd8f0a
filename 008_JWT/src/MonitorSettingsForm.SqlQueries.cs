/*
 * Edits the per-tab lists and settings of the monitor settings form: SQL query filters, ping
 * devices, certificate entries, URLs and cloud subscriptions, plus a few checkbox-driven panels.
 * Each list row keeps its settings object in the ListViewItem Tag. Add and edit dialogs write back
 * both the visible columns and the Tag, and save routines later rebuild settings lists from those
 * Tags in row order. Import and export turn a list into an ImportExport selection dialog and read
 * or write XML files through the IOOperations helper. Almost every change ends with
 * UpdateSetupPanel, and the tab's own button-state method runs when the selection or list length
 * changes.
 */
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Configuration;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using PCMonitorSvc = RalleZa.Service;

public sealed partial class MonitorSettingsForm : Form
{
  #region SQL Server Queries Tab
  /// <summary>
  /// Edits the first selected query filter in a modal dialog, after confirming the SQL module is
  /// installed. On OK the row's Tag and its three columns are replaced from the dialog's
  /// EditedFilter. Any exception from building the connection or running the dialog ends in a plain
  /// message box.
  /// </summary>
  private void EditSelectedSqlQuery()
  {
    // A false result returns before the list is read, so nothing changes when the module is
    // absent.
    if (!EnsureModuleInstalled(ServerModuleType.SQLServer, RalleZa.Resources.FormCaptionProductName, null))
      return;

    try
    {
      // Get the selected item.
      if (this.queryFilterList.SelectedItems.Count < 1)
        return;

      // Only the first selected row is edited, even when several are selected.
      object selectedItem = this.queryFilterList.SelectedItems[0];
      if (selectedItem == null)
        return;

      ListViewItem listViewItem = selectedItem as ListViewItem;
      // Rows without a Tag, or whose Tag is not a SqlServerQueryFilter, are silently ignored.
      if (listViewItem == null || listViewItem.Tag == null)
        return;

      SqlServerQueryFilter filter = listViewItem.Tag as SqlServerQueryFilter;
      if (filter == null)
        return;

      // One connection object is built per edit and captured by the lambda below, so every query
      // the dialog runs uses the same connection string.
      RalleZa.Service.Configuration.DbSQLServerConnection connection = new RalleZa.Service.Configuration.DbSQLServerConnection(BuildConnectionString(15));

      // The dialog gets the connection and wait-dialog handling only as delegates: it runs a query
      // by server name and query text and gets a DataTable back.
      Func<string, string, DataTable> getSQLDataTable = (serverName, query) => { return connection.GetQueryDataTable(serverName, query); };
      // The query text is passed to ShowWaitDialog, and the paired deactivate delegate hides that
      // wait dialog again.
      Action<string> activateConnection = (query) => { this.ShowWaitDialog(query); };
      Action deactivateConnection = () => { this.HideWaitDialog(); };

      using QueryFilterDialog form = new QueryFilterDialog(GetSqlQueryFilters(), getSQLDataTable, activateConnection, deactivateConnection, filter);
      // The current filter list is passed in along with the filter being edited. Cancel leaves the
      // row untouched.
      if (form.ShowDialog() == DialogResult.OK)
      {
        // The local filter is reassigned too, so the column updates below read the edited values
        // and not the old ones.
        listViewItem.Tag = filter = form.EditedFilter;

        listViewItem.Text = filter.DisplayName;

        // Column 1 shows the query text and column 2 the condition count; a filter with three
        // conditions shows "3".
        listViewItem.SubItems[1].Text = filter.Query;
        listViewItem.SubItems[2].Text = filter.Conditions.Count.ToString();

        UpdateSetupPanel();
      }
    }
    catch (Exception ex)
    {
      MessageBox.Show(ex.Message);
    }
  }

  /// <summary>
  /// Removes every selected query row; with no selection nothing is removed and no refresh happens.
  /// </summary>
  private void RemoveSelectedSqlQueries(object sender, EventArgs e)
  {
    try
    {
      // Remove selected items.
      if (this.queryFilterList.SelectedItems.Count >= 1)
      {
        foreach (ListViewItem lvi in this.queryFilterList.SelectedItems)
          this.queryFilterList.Items.Remove(lvi);

        // Buttons are refreshed first because the selection has just become empty.
        UpdateQueryFilterButtons();
        UpdateSetupPanel();
      }
    }
    catch (Exception ex)
    {
      MessageBox.Show(ex.Message);
    }
  }

  /// <summary>
  /// Imports query filters from an XML file. The user first picks a file, then chooses which of its
  /// filters to add in an ImportExport dialog. Each chosen filter goes through AddQueryFilterItem,
  /// and its result decides whether it counts as added or not added.
  /// </summary>
  private void ImportSqlQueries(object sender, EventArgs e)
  {
    // The title is the product caption followed by the query-open caption.
    this.importDialog.Title = RalleZa.Resources.FormCaptionProductName + RalleZa.Resources.FormCaptionOpenSQLServerQueries;
    this.importDialog.Filter = RalleZa.Resources.FormCaptionFilterOpenSQLServerQueries;

    if (this.importDialog.ShowDialog() == DialogResult.OK)
    {
      List<RalleZa.Configuration.ImportExport.Item> sourceItems = new List<RalleZa.Configuration.ImportExport.Item>();

      try
      {
        // Reading and parsing run inside the try, so an unreadable file or bad XML ends in the
        // error box instead of escaping the handler.
        SqlServerQueryFilters filters = SqlServerQueryFilters.FromXml(ELLEDEX.Framework.Utils.IOOperations.Read(this.importDialog.FileName));
        foreach (SqlServerQueryFilter f in filters.Items)
          sourceItems.Add(new RalleZa.Configuration.ImportExport.Item(f, f.DisplayName));

        using RalleZa.Configuration.ImportExport importExport = new RalleZa.Configuration.ImportExport(RalleZa.Resources.FormCaptionSelectedSQLServerQueriesForImport,
          true, sourceItems);
        if (importExport.ShowDialog() == DialogResult.OK)
        {
          // Counters feed the summary shown after the loop.
          int successfulImports = 0;
          int unsuccessfulImports = 0;
          foreach (SqlServerQueryFilter f in importExport.SelectedTags)
          {
            if (AddQueryFilterItem(f))
            {
              ++successfulImports;

              // The setup panel is refreshed after each filter that is added, not once at the end.
              UpdateSetupPanel();
            }
            else
              ++unsuccessfulImports;
          }

          // The summary is built from parts. For 2 added and 1 refused it reads "2", the
          // completion text, the plural letter, the middle text, "1", and the trailing text. The
          // plural letter is left out only when exactly one filter was added, so 0 also gets it.
          MessageBox.Show(successfulImports.ToString() + RalleZa.Resources.ImportXmlCompleteMessage + (successfulImports == 1 ? string.Empty : RalleZa.Resources.SingleLetterS) + RalleZa.Resources.LeaveAndActivateMessage + unsuccessfulImports.ToString() + RalleZa.Resources.LeaveCouldNotBeAdded,
            RalleZa.Resources.FormCaptionProductName + RalleZa.Resources.FormCaptionOpenSQLServerQueries, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      catch (Exception ex)
      {
        // Any failure in reading, parsing, the selection dialog or adding lands here.
        MessageBox.Show(RalleZa.Resources.ErrorExportingModuleMessage + ex.Message, RalleZa.Resources.FormCaptionProductName + RalleZa.Resources.FormCaptionOpenSQLServerQueries, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }

  /// <summary>
  /// Exports a user-chosen subset of the listed query filters to an XML file. The Tag is cast
  /// directly, so every row must hold a SqlServerQueryFilter. This part runs outside the try, so a
  /// failing cast is not caught here.
  /// </summary>
  private void ExportSqlQueries(object sender, EventArgs e)
  {
    List<RalleZa.Configuration.ImportExport.Item> sourceItems = new List<RalleZa.Configuration.ImportExport.Item>();
    foreach (ListViewItem lvi in this.queryFilterList.Items)
    {
      SqlServerQueryFilter filter = (SqlServerQueryFilter)lvi.Tag;

      sourceItems.Add(new RalleZa.Configuration.ImportExport.Item(filter, filter.DisplayName));
    }

    using RalleZa.Configuration.ImportExport importExport = new RalleZa.Configuration.ImportExport(RalleZa.Resources.FormCaptionSelectedSQLServerQueriesForImport,
      false, sourceItems);
    // Cancelling either the selection dialog or the save dialog writes nothing.
    if (importExport.ShowDialog() == DialogResult.OK)
    {
      // Filters are stored in the order the selection dialog returns them.
      SqlServerQueryFilters filters = new SqlServerQueryFilters();
      foreach (SqlServerQueryFilter f in importExport.SelectedTags)
        filters.Items.Add(f);

      this.exportDialog.Title = RalleZa.Resources.FormCaptionSaveSQLServerQueriesTitle;
      this.exportDialog.FileName = RalleZa.Resources.FormCaptionSaveSQLServerQueriesFileName;
      this.exportDialog.Filter = RalleZa.Resources.FormCaptionFilterOpenSQLServerQueries;
      // The save dialog asks before replacing an existing file.
      this.exportDialog.OverwritePrompt = true;

      if (this.exportDialog.ShowDialog() == DialogResult.OK)
      {
        try
        {
          // Only the write and the confirmation are inside the try. A write failure shows the
          // error box, and no success message appears.
          ELLEDEX.Framework.Utils.IOOperations.Write(this.exportDialog.FileName, SqlServerQueryFilters.ToXml(filters), false);
          MessageBox.Show(RalleZa.Resources.SaveSQLServerQueriesOperationCompleteMessage + this.exportDialog.FileName,
            RalleZa.Resources.FormCaptionSaveSQLServerQueriesTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
          MessageBox.Show(RalleZa.Resources.ErrorExportingModuleMessage + ex.Message, RalleZa.Resources.FormCaptionSaveSQLServerQueriesTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
  }

  /// <summary>
  /// Moves the selected row up one place, then refreshes the buttons that depend on its new
  /// position.
  /// </summary>
  private void MoveSqlQueryUp(object sender, EventArgs e)
  {
    this.MoveSqlQuery(true);
    UpdatePluginButtons();
  }

  /// <summary>
  /// Moves the selected row down one place, then refreshes the position-dependent buttons.
  /// </summary>
  private void MoveSqlQueryDown(object sender, EventArgs e)
  {
    this.MoveSqlQuery(false);
    UpdatePluginButtons();
  }

  /// <summary>
  /// Moves the single selected row of pluginList one step. It returns without change when the
  /// selection is not exactly one row, or when the row is already at the end it would move past.
  /// </summary>
  private void MoveSqlQuery(bool moveUp)
  {
    if (this.pluginList.SelectedItems.Count != 1)
      return;

    int itemPosition = this.pluginList.SelectedItems[0].Index;
    if (itemPosition == 0 && moveUp)
      return;

    if (itemPosition == this.pluginList.Items.Count - 1 && !moveUp)
      return;

    // The target index is one less for up and one more for down: index 2 becomes 1 or 3.
    int newItemPosition = itemPosition;
    newItemPosition += moveUp ? -1 : +1;

    ListViewItem lviSelected = this.pluginList.SelectedItems[0];

    // Remove then Insert: with five rows, moving index 2 down removes it, which leaves four, and
    // inserting at 3 places it after the row that followed it.
    this.pluginList.Items.Remove(lviSelected);
    this.pluginList.Items.Insert(newItemPosition, lviSelected);

    // The row is selected and focused again after the reinsert, so repeated clicks keep moving the
    // same row.
    lviSelected.Focused = true;
    lviSelected.Selected = true;
    lviSelected.EnsureVisible();

    this.pluginList.Focus();

    UpdateSetupPanel();
  }

  /// <summary>
  /// Refreshes control states before the setup panel after a query is added.
  /// </summary>
  private void OnSqlQueryAdded(object sender, EventArgs e)
  {
    UpdateControlStates();
    UpdateSetupPanel();
  }

  /// <summary>
  /// Runs the same two refreshes, in the same order, as OnSqlQueryAdded.
  /// </summary>
  private void OnSqlQueryAddedRefresh(object sender, EventArgs e)
  {
    UpdateControlStates();
    UpdateSetupPanel();
  }
  #endregion

  #region VMware Tab
  /// <summary>
  /// Tests the host connection with the entered host name, user name and password, after checking
  /// that the module is installed. The wait dialog is hidden on both the success and the failure
  /// path before the result box is shown. Any exception from the test becomes the error text.
  /// </summary>
  private void TestVMwareConnection(object sender, EventArgs e)
  {
    if (!EnsureModuleInstalled(ServerModuleType.VMware, RalleZa.Resources.FormCaptionProductName, null))
      return;

    try
    {
      ShowWaitDialog(RalleZa.Resources.PleaseWaitConnectDialogText);

      // The password is read out of the secure text box as plain text only for this call.
      new RalleZa.Service.Configuration.Management.VMware.Connection(this.textBoxHostName.Text, this.textBoxVMwareUsername.Text, SecureTextBox.GetSecureText(this.textBoxVMwarePassword.SecureText)).TestConnection();

      HideWaitDialog();
      MessageBox.Show(RalleZa.Resources.ConnectionTestSuccessfullMessage, RalleZa.Resources.FormCaptionVmwareTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
    catch (Exception ex)
    {
      HideWaitDialog();
      MessageBox.Show(ex.Message, RalleZa.Resources.FormCaptionVmwareTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }

  /// <summary>
  /// Refreshes the setup panel only when the value is true; false does nothing.
  /// </summary>
  private void RefreshWhenChecked(bool isChecked)
  {
    if (isChecked)
      UpdateSetupPanel();
  }

  /// <summary>
  /// Refreshes the setup panel, then enables the three dependent group boxes only while
  /// checkBoxVMwareVirtualCenter is checked.
  /// </summary>
  private void ToggleSqlDependentControls(object sender, EventArgs e)
  {
    UpdateSetupPanel();

    this.groupVMwareSendVirtualCenterEmails.Enabled = this.groupVMwareESXiHosts.Enabled = this.checkBoxVMwareVirtualCenter.Checked;
    this.groupVMwareVirtualMachineStatus.Enabled = this.checkBoxVMwareVirtualCenter.Checked;
  }

  /// <summary>
  /// The four advanced ping controls are always shown or hidden together from the one checkbox.
  /// </summary>
  private void ToggleAdvancedPingOptions(object sender, EventArgs e)
  {
    bool visible = this.checkBoxAdvancedPingOptions.Checked;
    this.pingAdvancedControl1.Visible = visible;
    this.pingAdvancedControl2.Visible = visible;
    this.pingAdvancedControl3.Visible = visible;
    this.pingAdvancedControl4.Visible = visible;
    UpdateSetupPanel();
  }
  #endregion

  #region Ping Devices Tab
  /// <summary>
  /// Rebuilds the ping list from the stored settings in their stored order. Entries whose key is
  /// already listed are dropped by AddPingResponseItem. Nothing is selected, and button states are
  /// refreshed once at the end.
  /// </summary>
  public void LoadPingResponses()
  {
    this.listViewPorts.Items.Clear();

    List<PingResponse> pingDevices = PCMonitorSvc.Configuration.RuntimeSettings.DevicesPingResponses;

    foreach (PingResponse response in pingDevices)
      this.AddPingResponseItem(response, false);

    UpdatePingControlStates();
  }

  /// <summary>
  /// Replaces the stored ping list with the Tags of all rows, in the order they appear on screen.
  /// Each Tag is cast directly, so it must be a PingResponse.
  /// </summary>
  public void SavePingResponses()
  {
    List<PingResponse> pingResponses = new List<PingResponse>();
    foreach (ListViewItem lvi in this.listViewPorts.Items)
      pingResponses.Add((PingResponse)lvi.Tag);

    PCMonitorSvc.Configuration.RuntimeSettings.DevicesPingResponses = pingResponses;
  }

  /// <summary>
  /// Adds the dialog's result as a selected row; a response whose key is already listed is ignored
  /// without any message.
  /// </summary>
  private void AddPingResponse(object sender, EventArgs e)
  {
    using PingSettingsForm configForm = new PingSettingsForm();
    if (configForm.ShowDialog() == DialogResult.OK)
      AddPingResponseItem(configForm.ReadSettings(), true);
  }

  /// <summary>
  /// Adds a row for the response unless one with the same key already exists, and returns whether
  /// it added one. The columns are the address, the alias (only when UseAlias is set, otherwise
  /// empty) and the rule text. When makeSelected is true, other rows are deselected and the setup
  /// panel is refreshed. Callers that pass false, such as load and import, do their own refreshing.
  /// </summary>
  private bool AddPingResponseItem(PingResponse pingResponse, bool makeSelected)
  {
    if (PingResponseExists(pingResponse))
      return false;

    ListViewItem lvi = this.listViewPorts.Items.Add(pingResponse.Address, 12);
    lvi.SubItems.Add(pingResponse.UseAlias ? pingResponse.AliasName : string.Empty);
    lvi.SubItems.Add(pingResponse.GetRuleText());
    lvi.Tag = pingResponse;

    if (makeSelected)
    {
      this.listViewPorts.SelectedItems.Clear();
      lvi.Selected = true;
      lvi.Focused = true;
      lvi.EnsureVisible();
      UpdateSetupPanel();
    }

    return true;
  }

  /// <summary>
  /// Scans every row and compares GetKey results with ==. A null response is reported as not
  /// present.
  /// </summary>
  private bool PingResponseExists(PingResponse pingResponse)
  {
    if (pingResponse == null)
      return false;

    foreach (ListViewItem lviDevice in this.listViewPorts.Items)
    {
      PingResponse response = (PingResponse)lviDevice.Tag;

      if (response.GetKey() == pingResponse.GetKey())
        return true;
    }
    return false;
  }

  private void OnPingResponseChanged(object sender, EventArgs e)
  {
    UpdateSetupPanel();
    UpdatePingControlStates();
  }

  /// <summary>
  /// Every control here is enabled only while the notification checkbox is checked. Edit needs
  /// exactly one selected row and Delete at least one. Move Up needs the single selection not to be
  /// first, and Move Down needs it not to be last. With three rows and index 2 selected, Up is on
  /// and Down is off. Export needs at least one row; Import needs only the checkbox.
  /// </summary>
  private void UpdatePingControlStates()
  {
    this.listViewPorts.Enabled = this.groupBoxPingDevicesOptions.Enabled = this.checkBoxSendNotificationOnDevicesPingResponses.Checked;

    this.btnPingDevicesEdit.Enabled = this.checkBoxSendNotificationOnDevicesPingResponses.Checked && this.listViewPorts.SelectedItems.Count == 1;
    this.btnPingDevicesDelete.Enabled = this.checkBoxSendNotificationOnDevicesPingResponses.Checked && this.listViewPorts.SelectedItems.Count >= 1;

    // The && chain reads SelectedItems[0] only after the count is known to be 1, so an empty
    // selection never indexes the collection.
    this.btnPingDevicesMoveUp.Enabled = this.checkBoxSendNotificationOnDevicesPingResponses.Checked && this.listViewPorts.SelectedItems.Count == 1 &&
      this.listViewPorts.SelectedItems[0].Index > 0;
    this.btnPingDevicesMoveDown.Enabled = this.checkBoxSendNotificationOnDevicesPingResponses.Checked && this.listViewPorts.SelectedItems.Count == 1 &&
      this.listViewPorts.SelectedItems[0].Index < this.listViewPorts.Items.Count - 1;

    this.btnPingDevicesExport.Enabled = this.checkBoxSendNotificationOnDevicesPingResponses.Checked && this.listViewPorts.Items.Count >= 1;
    this.btnPingDevicesImport.Enabled = this.checkBoxSendNotificationOnDevicesPingResponses.Checked;
  }

  private void OnPingSelectionChanged(object sender, EventArgs e)
  {
    UpdatePingControlStates();
  }

  /// <summary>
  /// Removes all selected ping rows; with no selection nothing happens, not even a refresh.
  /// </summary>
  private void RemovePingResponses(object sender, EventArgs e)
  {
    if (this.listViewPorts.SelectedItems.Count >= 1)
    {
      foreach (ListViewItem lvi in this.listViewPorts.SelectedItems)
        this.listViewPorts.Items.Remove(lvi);

      UpdatePingControlStates();
      UpdateSetupPanel();
    }
  }

  private void EditPingResponse(object sender, EventArgs e)
  {
    EditSelectedPingResponse();
  }

  /// <summary>
  /// Edits the single selected ping row in a dialog prefilled from its Tag. On OK the address,
  /// alias and rule columns and the Tag are each taken from a ReadSettings call.
  /// </summary>
  private void EditSelectedPingResponse()
  {
    if (this.listViewPorts.SelectedItems.Count == 1)
    {
      ListViewItem lvi = this.listViewPorts.SelectedItems[0];

      using PingSettingsForm configForm = new PingSettingsForm((PingResponse)lvi.Tag);
      if (configForm.ShowDialog() == DialogResult.OK)
      {
        lvi.Text = configForm.ReadSettings().Address;
        // The alias column is filled only when UseAlias is set, matching how rows are added.
        lvi.SubItems[1].Text = configForm.ReadSettings().UseAlias ? configForm.ReadSettings().AliasName : string.Empty;
        lvi.SubItems[2].Text = configForm.ReadSettings().GetRuleText();

        lvi.Tag = configForm.ReadSettings();

        UpdateSetupPanel();
      }
    }
  }

  private void OnEditPingClicked(object sender, EventArgs e)
  {
    EditSelectedPingResponse();
  }

  private void MovePingResponseUp(object sender, EventArgs e)
  {
    this.MovePingResponse(true);
    UpdatePingControlStates();
  }

  private void MovePingResponseDown(object sender, EventArgs e)
  {
    this.MovePingResponse(false);
    UpdatePingControlStates();
  }

  /// <summary>
  /// Imports ping devices from an XML file through the selection dialog. Each entry is labelled
  /// with its address, plus its alias wrapped in two resource strings when the alias is not blank.
  /// Selected entries are added unselected, and ones whose key is already listed count as not
  /// added.
  /// </summary>
  private void ImportPingResponses(object sender, EventArgs e)
  {
    this.importDialog.Title = RalleZa.Resources.FormCaptionProductName + RalleZa.Resources.FormCaptionOpenExportPingedDevices;
    this.importDialog.Filter = RalleZa.Resources.FormCaptionFilterOpenExportPingDevices;

    if (this.importDialog.ShowDialog() == DialogResult.OK)
    {
      List<RalleZa.Configuration.ImportExport.Item> sourceItems = new List<RalleZa.Configuration.ImportExport.Item>();

      try
      {
        PingResponses pingResponses = PingResponses.FromXml(ELLEDEX.Framework.Utils.IOOperations.Read(this.importDialog.FileName));

        foreach (PingResponse pr in pingResponses.List)
          sourceItems.Add(new RalleZa.Configuration.ImportExport.Item(pr,
            pr.Address + (string.IsNullOrWhiteSpace(pr.AliasName) ? string.Empty : RalleZa.Resources.PingDeviceAlias + pr.AliasName + RalleZa.Resources.PingDeviceAlias2)));

        using RalleZa.Configuration.ImportExport importExport =
          new RalleZa.Configuration.ImportExport(RalleZa.Resources.FormCaptionSelectedPingedDevicesOpen, true, sourceItems);
        if (importExport.ShowDialog() == DialogResult.OK)
        {
          int successfulImports = 0;
          int unsuccessfulImports = 0;
          foreach (PingResponse pr in importExport.SelectedTags)
          {
            if (this.AddPingResponseItem(pr, false))
            {
              ++successfulImports;

              UpdateSetupPanel();
            }
            else
              ++unsuccessfulImports;
          }
          // Button states are refreshed once after the loop, so Export becomes available when the
          // list was empty before.
          UpdatePingControlStates();

          // Uses the same summary pattern as the query import: the plural letter is left out only
          // for exactly one added entry.
          MessageBox.Show(successfulImports.ToString() + RalleZa.Resources.ImportXmlCompleteMessage + (successfulImports == 1 ? string.Empty : RalleZa.Resources.SingleLetterS) + RalleZa.Resources.LeaveAndActivateMessage + unsuccessfulImports.ToString() + RalleZa.Resources.LeaveCouldNotBeAdded,
            RalleZa.Resources.FormCaptionProductName + RalleZa.Resources.FormCaptionOpenExportPingedDevices, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(RalleZa.Resources.ErrorExportingModuleMessage + ex.Message, RalleZa.Resources.FormCaptionProductName + RalleZa.Resources.FormCaptionOpenExportPingedDevices, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
  }

  /// <summary>
  /// Exports a chosen subset of the listed ping devices to XML. Labels are built the same way as in
  /// import. The cast and the list building run outside the try.
  /// </summary>
  private void ExportPingResponses(object sender, EventArgs e)
  {
    List<RalleZa.Configuration.ImportExport.Item> sourceItems = new List<RalleZa.Configuration.ImportExport.Item>();
    foreach (ListViewItem lvi in this.listViewPorts.Items)
    {
      PingResponse pr = (PingResponse)lvi.Tag;

      sourceItems.Add(new RalleZa.Configuration.ImportExport.Item(pr,
        pr.Address + (string.IsNullOrWhiteSpace(pr.AliasName) ? string.Empty : RalleZa.Resources.PingDeviceAlias + pr.AliasName + RalleZa.Resources.PingDeviceAlias2)));
    }

    using RalleZa.Configuration.ImportExport importExport =
      new RalleZa.Configuration.ImportExport(RalleZa.Resources.FormCaptionSelectedPingedDevicesOpen, false, sourceItems);
    if (importExport.ShowDialog() == DialogResult.OK)
    {
      PingResponses pingResponses = new PingResponses();
      foreach (PingResponse pr in importExport.SelectedTags)
        pingResponses.List.Add(pr);

      this.exportDialog.Title = RalleZa.Resources.FormCaptionSavePingedDevicesCaption;
      this.exportDialog.FileName = RalleZa.Resources.FormCaptionSavePingedDevicesDefaultFileName;
      this.exportDialog.Filter = RalleZa.Resources.FormCaptionFilterOpenExportPingDevices;
      this.exportDialog.OverwritePrompt = true;

      if (this.exportDialog.ShowDialog() == DialogResult.OK)
      {
        try
        {
          // Only the file write and its confirmation are guarded; write errors show the shared
          // error prefix.
          ELLEDEX.Framework.Utils.IOOperations.Write(this.exportDialog.FileName, PingResponses.ToXml(pingResponses), false);
          MessageBox.Show(RalleZa.Resources.FormCaptionSavePingedDevicesOperationCompleteMessage + this.exportDialog.FileName,
            RalleZa.Resources.FormCaptionSavePingedDevicesCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
          MessageBox.Show(RalleZa.Resources.ErrorExportingModuleMessage + ex.Message, RalleZa.Resources.FormCaptionSavePingedDevicesCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }
  }

  /// <summary>
  /// Moves the single selected ping row one step, using the same boundary checks and
  /// remove-then-insert steps as the other list moves, then reselects it and refreshes the setup
  /// panel.
  /// </summary>
  private void MovePingResponse(bool moveUp)
  {
    if (this.listViewPorts.SelectedItems.Count != 1)
      return;

    int itemPosition = this.listViewPorts.SelectedItems[0].Index;
    if (itemPosition == 0 && moveUp)
      return;

    if (itemPosition == this.listViewPorts.Items.Count - 1 && !moveUp)
      return;

    int newItemPosition = itemPosition;
    newItemPosition += moveUp ? -1 : +1;

    ListViewItem lviSelected = this.listViewPorts.SelectedItems[0];

    this.listViewPorts.Items.Remove(lviSelected);
    this.listViewPorts.Items.Insert(newItemPosition, lviSelected);

    lviSelected.Focused = true;
    lviSelected.Selected = true;
    lviSelected.EnsureVisible();

    this.listViewPorts.Focus();

    UpdateSetupPanel();
  }
  #endregion

  #region Service Banner Tab
  /// <summary>
  /// Moves the selected row of listViewCertificates up, then refreshes the port buttons.
  /// </summary>
  private void MoveListEntryUp(object sender, EventArgs e)
  {
    this.MoveListEntry(true);
    UpdatePortButtons();
  }

  /// <summary>
  /// Moves the selected row of listViewCertificates down, then refreshes the port buttons.
  /// </summary>
  private void MoveListEntryDown(object sender, EventArgs e)
  {
    this.MoveListEntry(false);
    UpdatePortButtons();
  }

  /// <summary>
  /// Moves the single selected row of listViewCertificates one step. The first row can't go up and
  /// the last can't go down; otherwise it is removed and reinserted at index ±1, then selected,
  /// focused and scrolled into view.
  /// </summary>
  private void MoveListEntry(bool moveUp)
  {
    if (this.listViewCertificates.SelectedItems.Count != 1)
      return;

    int itemPosition = this.listViewCertificates.SelectedItems[0].Index;
    if (itemPosition == 0 && moveUp)
      return;

    if (itemPosition == this.listViewCertificates.Items.Count - 1 && !moveUp)
      return;

    int newItemPosition = itemPosition;
    newItemPosition += moveUp ? -1 : +1;

    ListViewItem lviSelected = this.listViewCertificates.SelectedItems[0];

    this.listViewCertificates.Items.Remove(lviSelected);
    this.listViewCertificates.Items.Insert(newItemPosition, lviSelected);

    lviSelected.Focused = true;
    lviSelected.Selected = true;
    lviSelected.EnsureVisible();

    this.listViewCertificates.Focus();

    UpdateSetupPanel();
  }

  /// <summary>
  /// Adds the certificate returned by the dialog to listViewUpdates. A null certificate adds no row
  /// and selects nothing. The setup panel is refreshed on every OK either way.
  /// </summary>
  private void AddSslCertificate(object sender, EventArgs e)
  {
    using EditSSLCertificate sslEditor = new EditSSLCertificate();
    if (sslEditor.ShowDialog() == DialogResult.OK)
    {
      ListViewItem lvi = this.AddSslCertificateItem(sslEditor.Certificate);
      if (lvi != null)
      {
        // Other selections are cleared so that only the new row ends up selected.
        this.listViewUpdates.SelectedItems.Clear();
        {
          lvi.Focused = true;
          lvi.Selected = true;
          lvi.EnsureVisible();
        }
      }

      UpdateSetupPanel();
    }
  }

  /// <summary>
  /// Adds a row with the server name and port and keeps the certificate in the Tag. Returns null,
  /// and adds nothing, when the certificate is null.
  /// </summary>
  private ListViewItem AddSslCertificateItem(SSLCertificate certificate)
  {
    if (certificate != null)
    {
      ListViewItem lvi = this.listViewUpdates.Items.Add(certificate.ServerName, 22);
      lvi.SubItems.Add(certificate.Port.ToString());
      lvi.Tag = certificate;
      return lvi;
    }

    return null;
  }

  private void OnSslSelectionChanged(object sender, EventArgs e)
  {
    UpdateSslControlStates();
  }

  /// <summary>
  /// Edit needs exactly one selected row and Delete at least one.
  /// </summary>
  private void UpdateSslControlStates()
  {
    this.btnEditService.Enabled = this.listViewUpdates.SelectedItems.Count == 1;
    this.btnDeleteService.Enabled = this.listViewUpdates.SelectedItems.Count > 0;
  }

  private void OnEditSslClicked(object sender, EventArgs e)
  {
    EditSelectedSslCertificate();
  }

  /// <summary>
  /// Edits the single selected certificate row in a dialog prefilled from its Tag. On OK its server
  /// name, port and Tag are taken from the dialog's Certificate.
  /// </summary>
  private void EditSelectedSslCertificate()
  {
    if (this.listViewUpdates.SelectedItems.Count == 1)
    {
      using EditSSLCertificate sslEditor = new EditSSLCertificate((SSLCertificate)(this.listViewUpdates.SelectedItems[0].Tag));
      if (sslEditor.ShowDialog() == DialogResult.OK)
      {
        this.listViewUpdates.SelectedItems[0].Text = sslEditor.Certificate.ServerName;
        this.listViewUpdates.SelectedItems[0].SubItems[1].Text = sslEditor.Certificate.Port.ToString();
        this.listViewUpdates.SelectedItems[0].Tag = sslEditor.Certificate;

        UpdateSetupPanel();
      }
    }
  }

  /// <summary>
  /// Removes all selected certificate rows and refreshes even when none were selected, so the
  /// buttons fall back to disabled.
  /// </summary>
  private void RemoveSslCertificates(object sender, EventArgs e)
  {
    foreach (ListViewItem lvi in this.listViewUpdates.SelectedItems)
      this.listViewUpdates.Items.Remove(lvi);

    UpdateSetupPanel();
    UpdateSslControlStates();
  }

  private void EditSslFromMenu(object sender, EventArgs e)
  {
    EditSelectedSslCertificate();
  }

  /// <summary>
  /// While checkBoxServices is unchecked, textBoxServices is read-only and disabled and its group
  /// box is disabled.
  /// </summary>
  private void ToggleVMwareReadOnly(object sender, EventArgs e)
  {
    this.textBoxServices.ReadOnly = !this.checkBoxServices.Checked;
    this.textBoxServices.Enabled = this.checkBoxServices.Checked;
    this.groupBoxServices.Enabled = this.checkBoxServices.Checked;
    UpdateSetupPanel();
  }
  #endregion

  #region XenServer Tab
  /// <summary>
  /// The server settings group is shown only while the checkbox is checked.
  /// </summary>
  private void ToggleVisibilityOnCheck(object sender, EventArgs e)
  {
    this.groupBoxXenServerSettings.Visible = this.checkBoxXenServer.Checked;
    UpdateSetupPanel();
  }

  /// <summary>
  /// Copies the stored server settings into the controls. Setting the NumericUpDown Value throws if
  /// the stored port is outside the control's Minimum and Maximum.
  /// </summary>
  private void LoadXenServerSettings()
  {
    this.checkBoxXenServer.Checked = RuntimeSettings.MonitorXenServer;
    this.txtXenserverName.Text = RuntimeSettings.XenServerName;
    this.numXenServerPort.Value = RuntimeSettings.XenServerPort;
    this.txtXenServerUsername.Text = RuntimeSettings.XenServerUsername;
    this.xenServerPasswordTextBox.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.XenServerPassword);
  }

  /// <summary>
  /// The decimal spinner value is cast to int, so any fraction is dropped. The password is stored
  /// as plain text read from the secure box.
  /// </summary>
  private void SaveXenServerSettings()
  {
    RuntimeSettings.MonitorXenServer = this.checkBoxXenServer.Checked;
    RuntimeSettings.XenServerName = this.txtXenserverName.Text;
    RuntimeSettings.XenServerPort = (int)this.numXenServerPort.Value;
    RuntimeSettings.XenServerUsername = this.txtXenServerUsername.Text;
    RuntimeSettings.XenServerPassword = SecureTextBox.GetSecureText(this.xenServerPasswordTextBox.SecureText);
  }

  /// <summary>
  /// Tests a server connection while the loading form is shown and this form is disabled. Both the
  /// success and the failure path re-enable the form before showing the result.
  /// </summary>
  private void TestXenServerConnection(object sender, EventArgs e)
  {
    // The loading form is hidden afterwards only if it was not already visible, so a form opened
    // by an outer operation stays open.
    bool enableGlobalShow = !this.loadingForm.Visible;
    try
    {
      this.loadingForm.SetMessage(RalleZa.Resources.PleaseWaitConnectDialogText);
      this.loadingForm.Show();
      this.Enabled = false;
      // DoEvents lets the loading form and the disabled state paint before the blocking connect
      // call.
      Application.DoEvents();

      // The using block disposes the connection right after Connect returns or throws.
      using (RalleZa.Service.Configuration.Management.XenServer.Connection c = RalleZa.Service.Configuration.Management.XenServer.Connection.GetConnection(this.txtXenserverName.Text, this.txtXenServerUsername.Text,
        RalleZa.Configuration.SecureTextBox.GetSecureText(this.xenServerPasswordTextBox.SecureText), (int)this.numXenServerPort.Value))
        c.Connect(false);

      this.Enabled = true;
      if (enableGlobalShow)
        this.loadingForm.Hide();

      MessageBox.Show(RalleZa.Resources.ConnectionTestSuccessfullMessage, RalleZa.Resources.VMServersTabTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    catch (Exception ex)
    {
      this.Enabled = true;
      if (enableGlobalShow)
        this.loadingForm.Hide();

      MessageBox.Show(ex.Message, RalleZa.Resources.VMServersTabTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
  #endregion

  #region Website Tab
  /// <summary>
  /// Adds the URL from the dialog to listViewSecurity, selects only the new row, and refreshes the
  /// setup panel on every OK.
  /// </summary>
  private void AddUrl(object sender, EventArgs e)
  {
    using EditUrl urlConfigurator = new EditUrl();
    if (urlConfigurator.ShowDialog() == DialogResult.OK)
    {
      ListViewItem lvi = this.AddUrlItem(urlConfigurator.Url);
      if (lvi != null)
      {
        this.listViewSecurity.SelectedItems.Clear();
        lvi.Focused = true;
        lvi.Selected = true;
        lvi.EnsureVisible();
      }
      UpdateSetupPanel();
    }
  }

  /// <summary>
  /// Adds a row with the name and URL and keeps the WebUrl in the Tag. Returns null for a null
  /// argument.
  /// </summary>
  private ListViewItem AddUrlItem(WebUrl webUrl)
  {
    if (webUrl != null)
    {
      ListViewItem lvi = this.listViewSecurity.Items.Add(webUrl.Name, 23);
      lvi.SubItems.Add(webUrl.Url);
      lvi.Tag = webUrl;
      return lvi;
    }
    return null;
  }

  private void OnUrlSelectionChanged(object sender, EventArgs e)
  {
    UpdateUrlControlStates();
  }

  /// <summary>
  /// Edit needs exactly one selected URL and Delete at least one.
  /// </summary>
  private void UpdateUrlControlStates()
  {
    this.btnConfigureWebUrlEdit.Enabled = this.listViewSecurity.SelectedItems.Count == 1;
    this.btnConfigureWebUrlDelete.Enabled = this.listViewSecurity.SelectedItems.Count > 0;
  }

  private void OnEditUrlClicked(object sender, EventArgs e)
  {
    EditSelectedUrl();
  }

  /// <summary>
  /// Edits the single selected URL in a dialog prefilled from its Tag, then writes the name, URL
  /// and Tag back.
  /// </summary>
  private void EditSelectedUrl()
  {
    if (this.listViewSecurity.SelectedItems.Count == 1)
    {
      using EditUrl urlConfigurator = new EditUrl((WebUrl)(this.listViewSecurity.SelectedItems[0].Tag));
      if (urlConfigurator.ShowDialog() == DialogResult.OK)
      {
        this.listViewSecurity.SelectedItems[0].Text = urlConfigurator.Url.Name;
        this.listViewSecurity.SelectedItems[0].SubItems[1].Text = urlConfigurator.Url.Url;
        this.listViewSecurity.SelectedItems[0].Tag = urlConfigurator.Url;
        UpdateSetupPanel();
      }
    }
  }

  private void EditUrlFromMenu(object sender, EventArgs e)
  {
    EditSelectedUrl();
  }

  /// <summary>
  /// Removes all selected URL rows, then refreshes even when none were selected.
  /// </summary>
  private void RemoveUrls(object sender, EventArgs e)
  {
    foreach (ListViewItem lvi in this.listViewSecurity.SelectedItems)
      this.listViewSecurity.Items.Remove(lvi);

    UpdateSetupPanel();
    UpdateUrlControlStates();
  }

  /// <summary>
  /// The banner text box and its group are usable only while the banner checkbox is checked.
  /// </summary>
  private void ToggleUrlReadOnly(object sender, EventArgs e)
  {
    this.textBoxWebsiteBanner.ReadOnly = !this.checkBoxWebsiteBanner.Checked;
    this.textBoxWebsiteBanner.Enabled = this.checkBoxWebsiteBanner.Checked;
    this.groupBoxWebsiteBanner.Enabled = this.checkBoxWebsiteBanner.Checked;
    UpdateSetupPanel();
  }

  private void OnUrlListChanged(object sender, EventArgs e)
  {
    UpdateControlStates();
    UpdateSetupPanel();
  }
  #endregion

  #region Azure Monitor Tab
  /// <summary>
  /// Shows the subscription group only while the checkbox is checked. Unchecking asks for
  /// confirmation, with No as the default button. Yes removes the whole tab page. No puts the check
  /// back and returns before the setup panel refresh. The group was already hidden before the
  /// question was asked.
  /// </summary>
  private void ToggleAzureMonitoring(object sender, EventArgs e)
  {
    this.groupBoxAzureAppSettings.Visible = this.checkBoxAzure.Checked;

    if (!this.checkBoxAzure.Checked)
    {
      if (MessageBox.Show(this, RalleZa.Resources.DisableAzureMonitoringMessage, RalleZa.Resources.FormCaptionAzureMonitorTitle,
        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        this.mainTabControl.TabPages.Remove(this.tabPageAzureMonitor);
      }
      else
      {
        this.checkBoxAzure.Checked = true;
        return;
      }
    }

    UpdateSetupPanel();
  }

  /// <summary>
  /// Rebuilds the subscription list from the stored settings. The tab page is removed when
  /// monitoring is off. A null stored list adds no rows. Each added row refreshes the setup panel
  /// through AddAzureSubscriptionItem.
  /// </summary>
  public void LoadAzureSettings()
  {
    this.listViewPrinters.Items.Clear();

    checkBoxAzure.Checked = RuntimeSettings.MonitorAzure;

    if (!checkBoxAzure.Checked)
      this.mainTabControl.TabPages.Remove(this.tabPageAzureMonitor);

    if (RuntimeSettings.AzureSubscriptions != null)
    {
      foreach (AzureSubscriptionSettings azureSettings in RuntimeSettings.AzureSubscriptions)
        this.AddAzureSubscriptionItem(azureSettings, false);
    }

    UpdateAzureControlStates();
  }

  /// <summary>
  /// Stores the monitoring flag and replaces the stored subscriptions with the row Tags, in
  /// on-screen order.
  /// </summary>
  public void SaveAzureSettings()
  {
    RuntimeSettings.MonitorAzure = checkBoxAzure.Checked;
    List<AzureSubscriptionSettings> subscriptions = new List<AzureSubscriptionSettings>();
    foreach (ListViewItem item in listViewPrinters.Items)
    {
      AzureSubscriptionSettings settings = item.Tag as AzureSubscriptionSettings;
      if (item != null)
      {
        subscriptions.Add(settings);
      }
    }

    RuntimeSettings.AzureSubscriptions = subscriptions;
  }

  private void AddAzureSubscription(object sender, EventArgs e)
  {
    using AzureSubscriptionForm addSubscription = new AzureSubscriptionForm();
    if (addSubscription.ShowDialog() == DialogResult.OK)
    {
      AddAzureSubscriptionItem(addSubscription.ReadSettings(), true);
      UpdateAzureControlStates();
    }
  }

  /// <summary>
  /// Ignores a null argument. Otherwise it adds a row with the name and subscription id and
  /// refreshes the setup panel. With makeSelected, the new row is selected too, and any rows that
  /// were already selected stay selected.
  /// </summary>
  private void AddAzureSubscriptionItem(AzureSubscriptionSettings subscriptionSettings, bool makeSelected)
  {
    if (subscriptionSettings == null)
      return;

    ListViewItem lvi = this.listViewPrinters.Items.Add(subscriptionSettings.Name, 13);
    lvi.SubItems.Add(subscriptionSettings.SubscriptionId);
    lvi.Tag = subscriptionSettings;

    UpdateSetupPanel();
    if (makeSelected)
    {
      lvi.Selected = true;
      lvi.Focused = true;
      lvi.EnsureVisible();
    }
  }

  private void OnAzureSelectionChanged(object sender, EventArgs e)
  {
    UpdateAzureControlStates();
  }

  /// <summary>
  /// Edit needs exactly one selected subscription and Delete at least one.
  /// </summary>
  private void UpdateAzureControlStates()
  {
    this.btnAzureMonitorEdit.Enabled = this.listViewPrinters.SelectedItems.Count == 1;
    this.btnAzureMonitorDelete.Enabled = this.listViewPrinters.SelectedItems.Count > 0;
  }

  private void OnEditAzureClicked(object sender, EventArgs e)
  {
    this.EditSelectedAzureSubscription();
  }

  /// <summary>
  /// Edits the single selected subscription in a dialog prefilled from its Tag. On OK the name, id
  /// and Tag are taken from ReadSettings, and the panel and buttons are refreshed.
  /// </summary>
  private void EditSelectedAzureSubscription()
  {
    if (this.listViewPrinters.SelectedItems.Count == 1)
    {
      using AzureSubscriptionForm addSubscription = new AzureSubscriptionForm(this.listViewPrinters.SelectedItems[0].Tag as AzureSubscriptionSettings);

      if (addSubscription.ShowDialog() == DialogResult.OK)
      {
        this.listViewPrinters.SelectedItems[0].Text = addSubscription.ReadSettings().Name;
        this.listViewPrinters.SelectedItems[0].SubItems[1].Text = addSubscription.ReadSettings().SubscriptionId;
        this.listViewPrinters.SelectedItems[0].Tag = addSubscription.ReadSettings();

        UpdateSetupPanel();
        UpdateAzureControlStates();
      }
    }
  }

  private void EditAzureFromMenu(object sender, EventArgs e)
  {
    this.EditSelectedAzureSubscription();
  }

  /// <summary>
  /// Removes all selected subscription rows and refreshes the setup panel.
  /// </summary>
  private void RemoveAzureSubscriptions(object sender, EventArgs e)
  {
    foreach (ListViewItem lvi in this.listViewPrinters.SelectedItems)
      this.listViewPrinters.Items.Remove(lvi);

    UpdateSetupPanel();
  }
  #endregion

  #region Amazon tab
  /// <summary>
  /// Checking the box while isLoading2 is false requires the module to be installed; if it is not,
  /// the box is unchecked again and nothing else is refreshed. The module check is skipped while
  /// isLoading2 is set.
  /// </summary>
  private void ToggleAmazonMonitoring(object sender, EventArgs e)
  {
    if (this.checkBoxAmazon.Checked && !isLoading2 && !EnsureModuleInstalled(ServerModuleType.Amazon, RalleZa.Resources.FormCaptionProductName, null))
    {
      this.checkBoxAmazon.Checked = false;
      return;
    }

    UpdateAmazonControls();
    UpdateSetupPanel();
  }

  /// <summary>
  /// Loads the stored values into the controls, then applies the dependent enabling.
  /// </summary>
  private void LoadAmazonSettings()
  {
    this.checkBoxAmazon.Checked = RuntimeSettings.MonitorAmazon;
    this.textBoxAmazonAccessKeyID.Text = RuntimeSettings.AmazonAccessKeyID;
    this.textBoxAmazonSecretAccessKey.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.AmazonSecretAccessKey);
    this.loginProviderMonitorCheckBox.Checked = RuntimeSettings.SendNotificationOnAmazonAlarmsTriggered;
    UpdateAmazonControls();
  }

  /// <summary>
  /// The secret key is stored as plain text read from the secure box.
  /// </summary>
  private void SaveAmazonSettings()
  {
    RuntimeSettings.MonitorAmazon = this.checkBoxAmazon.Checked;
    RuntimeSettings.AmazonAccessKeyID = this.textBoxAmazonAccessKeyID.Text;
    RuntimeSettings.AmazonSecretAccessKey = SecureTextBox.GetSecureText(this.textBoxAmazonSecretAccessKey.SecureText);
    RuntimeSettings.SendNotificationOnAmazonAlarmsTriggered = this.loginProviderMonitorCheckBox.Checked;
  }

  /// <summary>
  /// The access key group is visible only while monitoring is checked.
  /// </summary>
  private void UpdateAmazonControls()
  {
    this.groupAmazonAccessKeys.Visible = this.checkBoxAmazon.Checked;
    // If monitoring of Amazon Cloud Watch is Enabled, then enable notifications to be sent on Alarms Triggered.
    if (this.checkBoxAmazon.Checked)
    {
      this.loginProviderMonitorCheckBox.Enabled = true;
    }
    else
    {
      // Disabling monitoring also clears the alarm notification box, so a save after that stores
      // false for it.
      this.loginProviderMonitorCheckBox.Enabled = false;
      this.loginProviderMonitorCheckBox.Checked = false;
    }
  }
  #endregion
}
