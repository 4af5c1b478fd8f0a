/*
 * Drives the monitoring-options part of the settings form. It locks or unlocks the option tabs
 * from the service and policy state, and it manages four list views. Each list item keeps its
 * domain object in Tag: hard drive limits in listViewHardware, ports in listViewCertificates,
 * event log filters in listViewServices and hardware parameters in listViewNetwork. Add and edit
 * handlers open a modal dialog, rebuild the item's columns from the result and then call
 * UpdateSetupPanel, while the Update*Buttons methods set button states from the controlling
 * checkbox and the selection count. Hardware information and the Active Directory manager load
 * lazily into cached fields behind a shared loading form. The isLoading2 flag marks programmatic
 * checkbox changes so that handlers can tell them from user clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using MM.PCMonitor.Client.Configuration;
using RalleZa.Types;
using RalleZa.Service.Configuration;

public sealed partial class MonitorSettingsForm : Form
{

    #region User Methods

    /// <summary>
    /// Chooses one of three states: service disabled, changes prevented, or normal editing. The
    /// prevented state applies only when DataLoading is false, so a load with PreventChanges set
    /// falls through to the normal, unlocked branch.
    /// </summary>
    private void RefreshServiceState(bool DataLoading)
    {
        // Check if service is disabled:
        if (RuntimeSettings.ServiceIsDisabled())
        {
            // The disabled branch only hides panels and disables the remove button; it leaves the
            // tab pages' enabled state as it was.
            _outerPanelAlert.Visible = false;
            _outerPanelDefault.Visible = false;
            _hyperlbAdvancedEditor.Visible = false;
            buttonRemove.Enabled = false;
        }
        else
        {
            // Check if changes must be ignored:
            if (RuntimeSettings.PreventChanges && !DataLoading)
            {
                // The parameter of SetOptionControlsEnabled means "locked", so passing true here
                // disables every option tab and buttonRemove.
                SetOptionControlsEnabled(true);
                ShowAccountLogin(Strings.MaintenanceToolProtect);
                _checkboxFullAccessMode.Enabled = false;

                _hyperlbAdvancedEditor.Text = BlockedByPolicyText;
                _outerPanelAlert.Visible = true;
                _outerPanelDefault.Visible = false;
                linkLegacyConfig.Enabled = false;
                pictureBoxLegacyTwo.Enabled = false;
                linkLegacySetup.Enabled = false;
                pictureBoxLegacyOne.Enabled = false;
                buttonRemove.Enabled = false;
                // The locked state leaves _itemsChanged true, and the normal branch below resets
                // it to false.
                _itemsChanged = true;

                // Returning here keeps the unlock steps below from undoing the lock.
                return;
            }

            // Passing false unlocks the tabs and also enables buttonRemove, which is set again a
            // few lines further on.
            SetOptionControlsEnabled(false);

            ShowAccountLogin(RuntimeSettings.AccountUsername);
            _checkboxFullAccessMode.Enabled = true;
            linkLegacyConfig.Enabled = true;
            pictureBoxLegacyTwo.Enabled = true;
            linkLegacySetup.Enabled = true;
            pictureBoxLegacyOne.Enabled = true;

            _hyperlbAdvancedEditor.Text = AdvancedRestrictedModeText;
            _outerPanelAlert.Visible = false;
            _outerPanelDefault.Visible = true;
            buttonRemove.Enabled = true;
            _itemsChanged = false;
        }
    }

    /// <summary>
    /// Locked true disables each listed tab page and buttonRemove. Locked false enables them,
    /// except tabPage14 and tabPage24, which also need a server operating system.
    /// </summary>
    private void SetOptionControlsEnabled(bool Locked)
    {
        tabPageGeneral.Enabled = !Locked;
        tabPage10.Enabled = !Locked;
        tabPage63.Enabled = !Locked;
        tabPage18.Enabled = !Locked;
        tabPage56.Enabled = !Locked;
        tabPage19.Enabled = !Locked;
        tabPage61.Enabled = !Locked;
        tabPage54.Enabled = !Locked;
        tabPage12.Enabled = !Locked;
        tabPage02.Enabled = !Locked;
        tabPage08.Enabled = !Locked;
        tabPage11.Enabled = !Locked;
        tabPage09.Enabled = !Locked;
        tabPage46.Enabled = !Locked;
        tabPage35.Enabled = !Locked;
        tabPage38.Enabled = !Locked;
        tabPage26.Enabled = !Locked;
        tabPage32.Enabled = !Locked;
        tabPage34.Enabled = !Locked;
        tabPage22.Enabled = !Locked;
        tabPage37.Enabled = !Locked;
        tabPage57.Enabled = !Locked;
        tabPage60.Enabled = !Locked;
        tabPage13.Enabled = !Locked;
        tabPage20.Enabled = !Locked;
        tabPage59.Enabled = !Locked;
        tabPage06.Enabled = !Locked;
        tabPage70.Enabled = !Locked;
        tabPage64.Enabled = !Locked;
        tabPage55.Enabled = !Locked;
        tabPage58.Enabled = !Locked;
        tabPageSecurity.Enabled = !Locked;
        tabPage67.Enabled = !Locked;
        tabPage53.Enabled = !Locked;
        tabPage74.Enabled = !Locked;
        tabPage65.Enabled = !Locked;
        tabPage50.Enabled = !Locked;
        tabPage73.Enabled = !Locked;
        tabPage03.Enabled = !Locked;
        tabPage04.Enabled = !Locked;
        tabPage16.Enabled = !Locked;
        tabPage15.Enabled = !Locked;
        tabPage39.Enabled = !Locked;
        // On a non-server operating system this tab stays disabled even when everything else is
        // unlocked.
        tabPage14.Enabled = !Locked && DataFactory.IsServerOperatingSystem();
        eraTabPage.Enabled = !Locked;
        storageCraftTabPage.Enabled = !Locked;
        tabPage72.Enabled = !Locked;
        tabPage69.Enabled = !Locked;
        tabPage23.Enabled = !Locked;
        tabPage31.Enabled = !Locked;
        tabPage30.Enabled = !Locked;
        tabPage42.Enabled = !Locked;
        tabPage24.Enabled = !Locked && DataFactory.IsServerOperatingSystem();
        tabPage41.Enabled = !Locked;
        tabPage49.Enabled = !Locked;
        tabPage39.Enabled = !Locked;
        tabPage33.Enabled = !Locked;
        tabPage28.Enabled = !Locked;
        tabPage29.Enabled = !Locked;
        tabPage25.Enabled = !Locked;
        tabPage44.Enabled = !Locked;
        tabPage45.Enabled = !Locked;
        tabPage48.Enabled = !Locked;
        tabPage51.Enabled = !Locked;

        // RefreshServiceState sets buttonRemove again after calling this, so its final state comes
        // from the caller's branch.
        buttonRemove.Enabled = !Locked;
    }

    /// <summary>
    /// Conversion runs only when radioButtonMetric is checked at the moment of the call; otherwise
    /// the call only refreshes the setup panel, so a thresholds list is converted once per switch
    /// to Celsius.
    /// </summary>
    private void OnUnitCelsiusChecked(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        if (radioButtonMetric.Checked)
        {
            ConvertHardwareParameterUnits();
        }
    }

    /// <summary>
    /// Unchecking is a two-step confirm. The box is forced back on, the user is asked, and it goes
    /// off only on Yes. Checking it just refreshes the panel.
    /// </summary>
    private void OnEnableMonitoringClicked(object sender, EventArgs e)
    {
        // The programmatic Checked changes below raise this handler again; isLoading2 makes those
        // nested calls return at once.
        if (isLoading2) return;

        if (!_checkboxFullAccessMode.Checked)
        {
            // Keep the option on until the user confirms:
            isLoading2 = true;
            _checkboxFullAccessMode.Checked = true;
            isLoading2 = false;

            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter keeps
            // monitoring on.
            if (MessageBox.Show(Strings.ConfirmDisableMonitoring, Strings.WindowTitleConfirmation,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                isLoading2 = true;
                _checkboxFullAccessMode.Checked = false;
                isLoading2 = false;
                UpdateSetupPanel();
            }
        }
        else
        {
            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Both limit text boxes and the unit selector follow the checkbox: unchecked makes them
    /// read-only and disabled.
    /// </summary>
    private void OnHardDriveLimitToggled(object sender, EventArgs e)
    {
        hardDriveLimitTextBox1.ReadOnly = !checkBoxHardDriveLimit.Checked;
        hardDriveLimitTextBox2.ReadOnly = !checkBoxHardDriveLimit.Checked;
        hardDriveLimitTextBox1.Enabled = checkBoxHardDriveLimit.Checked;
        hardDriveLimitTextBox2.Enabled = checkBoxHardDriveLimit.Checked;
        ((Control)hardDriveLimitSelector).Enabled = checkBoxHardDriveLimit.Checked;
        UpdateSetupPanel();
    }

    private void OnNetworkLimitToggled(object sender, EventArgs e)
    {
        networkLimitTextBox1.ReadOnly = !checkBoxNetworkLimit.Checked;
        networkLimitTextBox2.ReadOnly = !checkBoxNetworkLimit.Checked;
        networkLimitTextBox1.Enabled = checkBoxNetworkLimit.Checked;
        networkLimitTextBox2.Enabled = checkBoxNetworkLimit.Checked;
        ((Control)networkLimitSelector).Enabled = checkBoxNetworkLimit.Checked;
        UpdateSetupPanel();
    }

    /// <summary>
    /// Every selected port row is removed, then the panel and the port buttons are recomputed for
    /// the new selection.
    /// </summary>
    private void OnRemovePortClicked(object sender, EventArgs e)
    {
        foreach (ListViewItem Item in listViewCertificates.SelectedItems)
        {
            listViewCertificates.Items.Remove(Item);
        }

        UpdateSetupPanel();
        UpdatePortButtons();
    }

    private void OnRemoveHardDriveClicked(object sender, EventArgs e)
    {
        foreach (ListViewItem Item in listViewHardware.SelectedItems)
        {
            listViewHardware.Items.Remove(Item);
        }

        UpdateHardDriveButtons();
        UpdateSetupPanel();
    }

    /// <summary>
    /// The dialog lists the drives reported by DataFactory; nothing is added unless it returns OK.
    /// </summary>
    private void OnAddHardDriveClicked(object sender, EventArgs e)
    {
        using DriveSelectionForm Form = new DriveSelectionForm(DataFactory.GetHardDrives().Drives);

        // Update data:
        if (Form.ShowDialog() == DialogResult.OK)
        {
            // The interval flag doubles as the percentage flag. With the interval chosen and 10
            // entered, the item stores Percentage = 10 and UsePercentage = true; otherwise the
            // threshold goes into SizeMB.
            AddHardDriveLimitItem(
                Form.GetSelectedDrive(),
                    Form.IsIntervalSelected() ? Form.GetInterval() :
                        Form.GetThreshold(),
                Form.IsIntervalSelected(),
                Form.GetPriority(),
                true);
            // Re-sorting places the new row by drive text.
            listViewHardware.Sort();
            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Builds one row with image index 3: the drive text, the condition text from HDDLimit and a
    /// localized priority label. Only the field that matches UsePercentages is set on the new
    /// limit.
    /// </summary>
    private void AddHardDriveLimitItem(HardDrive HDD, int Limit, Boolean UsePercentages, NotificationPriority Priority, bool Selected)
    {
        ListViewItem IConfiguration =
            listViewHardware.Items.Add(HDD.ToString(), 3);
        HDDLimit ServiceLimit = new RalleZa.Types.HDDLimit();
        ServiceLimit.Id = HDD.Id;
        ServiceLimit.UsePercentage = UsePercentages;
        if (UsePercentages)
        {
            ServiceLimit.Percentage = Limit;
        }
        else
        {
            ServiceLimit.SizeMB = Limit;
        }

        ServiceLimit.Priority = Priority;
        IConfiguration.Tag = ServiceLimit;
        IConfiguration.SubItems.Add(ServiceLimit.ConditionString());
        if (Priority == RalleZa.Types.NotificationPriority.High)
        {
            IConfiguration.SubItems.Add(this.GetString(R.String.PriorityHigh));
        }
        else if (Priority == RalleZa.Types.NotificationPriority.Normal)
        {
            IConfiguration.SubItems.Add(this.GetString(R.String.PriorityNormal));
        }
        else if (Priority == RalleZa.Types.NotificationPriority.Low)
        {
            IConfiguration.SubItems.Add(this.GetString(R.String.PriorityLow));
        }
        else if (Priority == RalleZa.Types.NotificationPriority.None)
        {
            IConfiguration.SubItems.Add(this.GetString(R.String.PriorityNone));
        }
        // Clearing the other selections first leaves the new row as the only selected and focused
        // one, so Edit becomes available for it.
        if (Selected)
        {
            listViewHardware.SelectedItems.Clear();
            IConfiguration.Selected = true;
            IConfiguration.Focused = true;
            UpdateHardDriveButtons();
        }
    }

    private void OnHardDriveSelectionChanged(object sender, EventArgs e)
    {
        UpdateHardDriveButtons();
        UpdateSetupPanel();
    }

    private void OnHardDriveSelectionUpdated(object sender, EventArgs e)
    {
        UpdateHardDriveButtons();
    }

    private void UpdateHardDriveButtons()
    {
        // Without low disk space notifications the drive limit list and every button are off,
        // whatever is selected.
        listViewHardware.Enabled =
            _buttonAddLimit.Enabled = checkBoxSendNotificationOnLowHDDSpace.Checked;

        // Remove needs the notifications checkbox on and at least one selected row.
        _buttonRemoveLimit.Enabled =
             checkBoxSendNotificationOnLowHDDSpace.Checked && (listViewHardware.SelectedItems.Count > 0);

        // Edit needs exactly one selected row, matching the check in EditSelectedHardDrive.
        _buttonEditLimit.Enabled =
            checkBoxSendNotificationOnLowHDDSpace.Checked && (listViewHardware.SelectedItems.Count == 1);
    }

    private void OnEditHardDriveClicked(object sender, EventArgs e)
    {
        EditSelectedHardDrive();
    }

    private void OnHardDriveDoubleClicked(object sender, EventArgs e)
    {
        EditSelectedHardDrive();
    }

    /// <summary>
    /// Works only with a single selection. The dialog is preloaded with the stored value in
    /// whichever unit UsePercentage says is active.
    /// </summary>
    private void EditSelectedHardDrive()
    {
        if (listViewHardware.SelectedItems.Count == 1)
        {
            ListViewItem IConfiguration = listViewHardware.SelectedItems[0];
            HDDLimit HDDLimit = (HDDLimit)IConfiguration.Tag;

            using DriveSelectionForm Form = new DriveSelectionForm(
                DataFactory.GetHardDrives().Drives, HDDLimit.Id,
                HDDLimit.UsePercentage ? HDDLimit.Percentage : HDDLimit.SizeMB,
                HDDLimit.UsePercentage, HDDLimit.Priority);

            // On OK the Tag is replaced by a new HDDLimit that stores both Percentage and SizeMB
            // from the dialog; UsePercentage decides which one the condition uses.
            if (Form.ShowDialog() == DialogResult.OK)
            {
                IConfiguration.Text = Form.GetSelectedDrive().ToString();

                HDDLimit NewServiceLimit = new RalleZa.Types.HDDLimit();
                NewServiceLimit.Id = Form.GetSelectedDrive().Id;
                NewServiceLimit.UsePercentage = Form.IsIntervalSelected();
                NewServiceLimit.Percentage = Form.GetInterval();
                NewServiceLimit.SizeMB = Form.GetThreshold();
                NewServiceLimit.Priority = Form.GetPriority();
                IConfiguration.Tag = NewServiceLimit;
                IConfiguration.SubItems[1].Text = NewServiceLimit.ConditionString();
                if (Form.GetPriority() == RalleZa.Types.NotificationPriority.High)
                {
                    IConfiguration.SubItems[2].Text = this.GetString(R.String.PriorityHigh);
                }
                else if (Form.GetPriority() == RalleZa.Types.NotificationPriority.Normal)
                {
                    IConfiguration.SubItems[2].Text = this.GetString(R.String.PriorityNormal);
                }
                else if (Form.GetPriority() == RalleZa.Types.NotificationPriority.Low)
                {
                    IConfiguration.SubItems[2].Text = this.GetString(R.String.PriorityLow);
                }
                else if (Form.GetPriority() == RalleZa.Types.NotificationPriority.None)
                {
                    IConfiguration.SubItems[2].Text = this.GetString(R.String.PriorityNone);
                }

                // The drive, and so the row text, may have changed, so the list is re-sorted.
                listViewHardware.Sort();
                UpdateSetupPanel();
            }
        }
    }

    private void OnFieldToggleChanged(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        UpdateFieldEnabledState();
    }

    /// <summary>
    /// The ping server box can be edited only while ping monitoring is checked; otherwise it is
    /// disabled and read-only.
    /// </summary>
    private void UpdateFieldEnabledState()
    {
        textBoxPingServer.Enabled = checkBoxMonitorPing.Checked;
        textBoxPingServer.ReadOnly = !checkBoxMonitorPing.Checked;
    }

    private void OnFieldToggleClicked(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        UpdateFieldEnabledState();
    }

    /// <summary>
    /// Adds a port only when the dialog returns OK; the new row is selected.
    /// </summary>
    private void OnAddPortClicked(object sender, EventArgs e)
    {
        using PortDialog Form = new PortDialog();

        if (Form.ShowDialog() == DialogResult.OK)
        {
            AddPortItem(Form.GetPort(), true);
            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Builds a row with image index 8. Its columns are the port number, TCP for Tcp and UDP for
    /// any other protocol, and either the localized Local label or the remote computer name.
    /// </summary>
    private void AddPortItem(PortStatus NewPort, bool Selected)
    {
        ListViewItem IConfiguration =
            listViewCertificates.Items.Add(NewPort.Name, 8);
        IConfiguration.SubItems.Add(NewPort.Number.ToString());
        IConfiguration.SubItems.Add(NewPort.ProtocolType ==
            PortProtocolType.Tcp ? Strings.ProtocolTCP : Strings.ProtocolUDP);
        IConfiguration.SubItems.Add(NewPort.LocalComputer ?
            this.GetString(R.String.Local) : NewPort.RemoteComputer);
        IConfiguration.Tag = NewPort;
        if (Selected)
        {
            listViewCertificates.SelectedItems.Clear();
            IConfiguration.Selected = true;
            IConfiguration.Focused = true;
            UpdatePortButtons();
        }
    }

    /// <summary>
    /// These buttons depend only on the selection, not on any checkbox. With three rows and the
    /// last one (index 2) selected, Move Up is enabled and Move Down is disabled; with two rows
    /// selected, only Remove is enabled.
    /// </summary>
    private void UpdatePortButtons()
    {
        // Button:
        _buttonEditPort.Enabled = (listViewCertificates.SelectedItems.Count == 1);
        _buttonRemovePort.Enabled = (listViewCertificates.SelectedItems.Count != 0);
        _buttonPortMoveUp.Enabled = (listViewCertificates.SelectedItems.Count == 1) &&
            (listViewCertificates.SelectedItems[0].Index > 0);
        _buttonPortMoveDown.Enabled = (listViewCertificates.SelectedItems.Count == 1) &&
            (listViewCertificates.SelectedItems[0].Index < (listViewCertificates.Items.Count - 1));
    }

    private void OnEditPortClicked(object sender, EventArgs e)
    {
        EditSelectedPort();
    }

    /// <summary>
    /// Rebuilds the row's columns in the same order as AddPortItem. The row is not re-sorted, so
    /// its position in the list stays where the move buttons put it.
    /// </summary>
    private void EditSelectedPort()
    {
        if (listViewCertificates.SelectedItems.Count != 1) return;

        ListViewItem IConfiguration = listViewCertificates.SelectedItems[0];

        using PortDialog Form = new PortDialog((PortStatus)IConfiguration.Tag);
        if (Form.ShowDialog() == DialogResult.OK)
        {
            IConfiguration.Text = Form.GetPort().Name;
            IConfiguration.SubItems[1].Text = Form.GetPort().Number.ToString();
            IConfiguration.SubItems[2].Text = Form.GetPort().ProtocolType == PortProtocolType.Tcp ?
                Strings.ProtocolTCP : Strings.ProtocolUDP;
            IConfiguration.SubItems[3].Text = (Form.GetPort().LocalComputer ? this.GetString(R.String.Local) : Form.GetPort().RemoteComputer);
            IConfiguration.Tag = Form.GetPort();

            UpdateSetupPanel();
        }
    }

    private void OnPortDoubleClicked(object sender, EventArgs e)
    {
        EditSelectedPort();
    }

    private void OnPortSelectionChanged(object sender, EventArgs e)
    {
        UpdatePortButtons();
    }


    /// <summary>
    /// The service limit text box and selector are editable only while the checkbox is on.
    /// </summary>
    private void OnServiceLimitToggled(object sender, EventArgs e)
    {
        serviceLimitTextBox.Enabled = checkBoxServiceLimit.Checked;
        serviceLimitTextBox.ReadOnly = !checkBoxServiceLimit.Checked;
        ((Control)serviceLimitSelector).Enabled = checkBoxServiceLimit.Checked;
        UpdateSetupPanel();
    }

    private void OnEventLogChanged(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        UpdateEventLogButtons();
    }

    /// <summary>
    /// The list and the details button follow the notification checkbox. Remove needs one or more
    /// selected filters and Edit exactly one.
    /// </summary>
    private void UpdateEventLogButtons()
    {
        listViewServices.Enabled = _buttonEventLogDetails.Enabled = checkBoxSendNotificationOnEventLogFilters.Checked;
        _btnEvLogRemove.Enabled = checkBoxSendNotificationOnEventLogFilters.Checked && (listViewServices.SelectedItems.Count != 0);
        _btnEventFilterEdit.Enabled = checkBoxSendNotificationOnEventLogFilters.Checked && (listViewServices.SelectedItems.Count == 1);
    }

    private void OnEventLogSelectionChanged(object sender, EventArgs e)
    {
        UpdateEventLogButtons();
    }

    /// <summary>
    /// The new filter is added selected; AddEventLogFilterItem ignores it without a message if an
    /// equal filter is already listed.
    /// </summary>
    private void OnAddEventLogFilterClicked(object sender, EventArgs e)
    {
        EventLogFilter NewFilter;

        using EventLogFilterDialog Dialog = new EventLogFilterDialog(eventLogSources, IsUsingDefaultServer());
        if (Dialog.ShowDialog() == DialogResult.OK)
        {
            NewFilter = Dialog.GetFilter();

            this.AddEventLogFilterItem(NewFilter, true);
        }
    }

    /// <summary>
    /// Unlike adding, editing does no duplicate check, so an edit can produce a filter equal to
    /// another row.
    /// </summary>
    private void EditSelectedEventLogFilter()
    {
        if (listViewServices.SelectedItems.Count == 1)
        {
            ListViewItem IConfiguration = listViewServices.SelectedItems[0];

            using EventLogFilterDialog Dialog = new EventLogFilterDialog(eventLogSources,
                (EventLogFilter)IConfiguration.Tag, IsUsingDefaultServer());
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                IConfiguration.Text = Dialog.GetFilter().Name;
                IConfiguration.SubItems[1].Text = JoinSourceNames(Dialog.GetFilter());
                IConfiguration.SubItems[2].Text = JoinEventTypes(Dialog.GetFilter());
                IConfiguration.SubItems[3].Text = JoinKeywords(Dialog.GetFilter());
                IConfiguration.Tag = Dialog.GetFilter();

                UpdateSetupPanel();
            }
        }
    }

    /// <summary>
    /// Removes every selected filter row, then recomputes the buttons for the now-empty selection.
    /// </summary>
    private void OnRemoveEventLogFilterClicked(object sender, EventArgs e)
    {
        // Check:
        if (listViewServices.SelectedItems.Count < 1) return;

        // Remove all selected items:
        foreach (ListViewItem item in listViewServices.SelectedItems)
        {
            listViewServices.Items.Remove(item);
        }
        this.UpdateEventLogButtons();
        UpdateSetupPanel();
    }

    private void OnEditEventLogFilterClicked(object sender, EventArgs e)
    {
        EditSelectedEventLogFilter();
    }

    private void OnEventLogFilterDoubleClicked(object sender, EventArgs e)
    {
        EditSelectedEventLogFilter();
    }

    /// <summary>
    /// Reads an XML filter file, lets the user pick filters in the ImportExport dialog, adds the
    /// picked ones without selecting them, and reports how many were added and how many were
    /// already present.
    /// </summary>
    private void OnImportEventLogFiltersClicked(object sender, EventArgs e)
    {
        EventLogFilters Filters;
        List<RalleZa.Configuration.ImportExport.Item> NewItems =
            new List<RalleZa.Configuration.ImportExport.Item>();

        importDialog.Title = Strings.WindowTitleImportEventFilters;
        importDialog.Filter = Strings.FilterXml;
        if (importDialog.ShowDialog() == DialogResult.OK)
        {
            // The try covers the file read, XML parsing, the chooser and the adding, so any
            // failure there ends in the error box below.
            try
            {
                Filters = EventLogFilters.FromXml(
                    ELLEDEX.Framework.Utils.IOOperations.Read(
                        importDialog.FileName));

                foreach (var filter in Filters.Filters)
                {
                    NewItems.Add(
                        new RalleZa.Configuration.ImportExport.Item(filter, filter.Name));
                }

                using var ie = new RalleZa.Configuration.ImportExport(Strings.WindowTitleImportEventFilters, true, NewItems);
                if (ie.ShowDialog() == DialogResult.OK)
                {
                    // Count and Repeated feed the result message. Picking three filters when one
                    // is already listed gives Count 2 and Repeated 1, and the plural symbol is
                    // added because Count is not 1.
                    Int32 Count = 0;
                    Int32 Repeated = 0;

                    foreach (var newFilter in ie.SelectedTags)
                    {
                        if (AddEventLogFilter((EventLogFilter)newFilter))
                        {
                            Count += 1;
                            UpdateSetupPanel();
                        }
                        else
                        {
                            Repeated += 1;
                        }
                    }

                    // Notify:
                    MessageBox.Show(Count.ToString() + Strings.ImportedFiltersResult1 + (Count == 1 ? String.Empty : Strings.PluralSymbol)
                        + Strings.ImportedFiltersResult2 + Repeated.ToString() + Strings.ImportedFiltersResult3,
                        Strings.WindowTitleInformation,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(Strings.ErrorTryParsingFile + ex.Message,
                    Strings.WindowTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }

    /// <summary>
    /// Offers every listed filter in the ImportExport dialog, then saves only the chosen ones.
    /// Cancelling either the chooser or the save dialog writes nothing.
    /// </summary>
    private void OnExportEventLogFiltersClicked(object sender, EventArgs e)
    {
        List<RalleZa.Configuration.ImportExport.Item> NewItems =
            new List<RalleZa.Configuration.ImportExport.Item>();

        foreach (ListViewItem item in listViewServices.Items)
        {
            var filter = (EventLogFilter)item.Tag;
            NewItems.Add(new RalleZa.Configuration.ImportExport.Item(filter, filter.Name));
        }

        using var Ie = new RalleZa.Configuration.ImportExport(Strings.WindowTitleExportEventFilters, false, NewItems);
        if (Ie.ShowDialog() == DialogResult.OK)
        {
            // A fresh collection holds only the filters picked in the chooser, not the whole list.
            var Exportable = new EventLogFilters();
            foreach (var selFilter in Ie.SelectedTags)
            {
                Exportable.Filters.Add((EventLogFilter)selFilter);
            }

            exportDialog.Title = Strings.WindowTitleExportEventFilters;
            // OverwritePrompt makes the save dialog ask before it replaces an existing file.
            exportDialog.FileName = Strings.FileNameDefaultExportFilterEventLog;
            exportDialog.Filter = Strings.FilterXml;
            exportDialog.OverwritePrompt = true;
            if (exportDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ELLEDEX.Framework.Utils.IOOperations.Write(exportDialog.FileName, EventLogFilters.ToXml(Exportable), false);
                    MessageBox.Show(Strings.ExportedFilterToFile + exportDialog.FileName,
                        Strings.WindowTitleExportEventFilters,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Strings.ErrorTryParsingFile + ex.Message,
                        Strings.WindowTitleExportEventFilters, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    /// <summary>
    /// Used by import: adds without selecting, and returns false when the filter is already present
    /// so the caller can count repeats.
    /// </summary>
    private bool AddEventLogFilter(EventLogFilter NewFilter)
    {
        return AddEventLogFilterItem(NewFilter, false);
    }

    /// <summary>
    /// Returns false and adds nothing for a duplicate. Otherwise it adds a row with image index 9,
    /// plus source, type and keyword columns, and returns true.
    /// </summary>
    private bool AddEventLogFilterItem(EventLogFilter NewFilter, bool Selected)
    {
        // Check for New Filter:
        if (ContainsEventLogFilter(NewFilter)) return false;

        ListViewItem IConfiguration =
            listViewServices.Items.Add(NewFilter.Name, 9);
        IConfiguration.SubItems.Add(JoinSourceNames(NewFilter));
        IConfiguration.SubItems.Add(JoinEventTypes(NewFilter));
        IConfiguration.SubItems.Add(JoinKeywords(NewFilter));

        IConfiguration.Tag = NewFilter;

        // A selected addition also scrolls the row into view and refreshes the panel; unselected
        // additions leave the panel refresh to the caller.
        if (Selected)
        {
            listViewServices.SelectedItems.Clear();
            IConfiguration.Selected = true;
            IConfiguration.Focused = true;
            IConfiguration.EnsureVisible();
            UpdateSetupPanel();
        }

        return true;
    }

    /// <summary>
    /// A filter counts as present when its UniqueHash equals the hash of any listed filter; the
    /// check is a linear scan of all rows.
    /// </summary>
    private bool ContainsEventLogFilter(EventLogFilter NewFilter)
    {
        if (NewFilter == null) return false;

        foreach (ListViewItem item in listViewServices.Items)
        {
            var filter = (EventLogFilter)item.Tag;
            if (filter.UniqueHash() == NewFilter.UniqueHash())
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Maps each source identifier to its display name. Identifiers with no match give an empty
    /// name and are skipped, and the separator goes only between names that are kept. For sources
    /// App, an unknown one and Sys, the result is App, separator, Sys.
    /// </summary>
    private String JoinSourceNames(EventLogFilter filter)
    {
        var BuilderSources = String.Empty;
        foreach (string Source in filter.SourceIdentifiers)
        {
            string buff = FindSourceName(Source);
            if (buff.Trim().Length > 0)
            {
                if (BuilderSources.Trim().Length > 0)
                    BuilderSources += Strings.FilterFieldSeparator;
                BuilderSources += FindSourceName(Source);
            }
        }
        return BuilderSources;
    }

    /// <summary>
    /// Turns each listed EventLogEntryType into its localized label and joins the labels with the
    /// field separator.
    /// </summary>
    private static String JoinEventTypes(EventLogFilter filter)
    {
        String BuilderTypes = String.Empty;
        foreach (System.Diagnostics.EventLogEntryType Type in filter.EventTypes)
        {
            if (BuilderTypes.Length > 0) BuilderTypes += Strings.FilterFieldSeparator;
            if (Type == EventLogEntryType.Error)
                BuilderTypes += Strings.StringError;
            else if (Type == EventLogEntryType.Warning)
                BuilderTypes += Strings.StringWarning;
            else if (Type == EventLogEntryType.Information)
                BuilderTypes += Strings.StringInformation;
            else if (Type == EventLogEntryType.SuccessAudit)
                BuilderTypes += Strings.StringSuccessAudit;
            else if (Type == EventLogEntryType.FailureAudit)
                BuilderTypes += Strings.StringFailureAudit;
        }
        return BuilderTypes;
    }

    /// <summary>
    /// Joins the keywords in list order with the field separator; an empty keyword list gives an
    /// empty string.
    /// </summary>
    private static string JoinKeywords(EventLogFilter filter)
    {
        String BuilderKeywords = String.Empty;
        foreach (String Keyword in filter.Keywords)
        {
            if (BuilderKeywords.Length > 0) BuilderKeywords += Strings.FilterFieldSeparator;
            BuilderKeywords += Keyword;
        }
        return BuilderKeywords;
    }

    /// <summary>
    /// Returns the name of the first source whose Identifier matches, or an empty string when none
    /// does.
    /// </summary>
    private String FindSourceName(String identifier)
    {
        foreach (EventLogSource Source in eventLogSources)
        {
            if (Source.Identifier == identifier)
            {
                return Source.Name;
            }
        }

        return String.Empty;
    }

    private void OnHardwareEnabledChanged(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        UpdateHardwareButtons();
    }

    /// <summary>
    /// The first use can show the loading form while hardware information is fetched; the dialog
    /// also gets the current temperature unit.
    /// </summary>
    private void OnAddHardwareParameterClicked(object sender, EventArgs e)
    {
        using var Form = new HardwareParameterForm(LoadHardwareInfo(), GetSelectedUnit());

        if (Form.ShowDialog() == DialogResult.OK)
        {
            AddHardwareParameterItem(Form.CreateParameter(), true);
        }
    }

    /// <summary>
    /// Row text is device name, separator, value name; the second column is comparator, value and
    /// unit. Unknown devices or values show the unknown-value text instead of a name.
    /// </summary>
    private void AddHardwareParameterItem(HardwareParameter parameter, bool Selected)
    {
        String Text = GetHardwareDeviceName(parameter) + RM.GetString("STR_GUI_FLT_SEPARATOR")
            + GetHardwareValueName(parameter);
        var item = listViewNetwork.Items.Add(Text, 11);
        item.SubItems.Add(parameter.Comparator.ToString() + RM.GetString("STR_GUI_HARD_SPREFIX")
            + parameter.Value.ToString() + RM.GetString("STR_GUI_HARD_SPREFIX")
            + GetHardwareValueUnit(parameter));

        item.Tag = parameter;
        if (Selected)
        {
            listViewNetwork.SelectedItems.Clear();
            item.Selected = true;
            item.Focused = true;
            item.EnsureVisible();
            UpdateSetupPanel();
        }
    }

    /// <summary>
    /// Works only with a single selection. The row text, the condition column and the Tag are
    /// rebuilt from the dialog's parameter.
    /// </summary>
    private void EditSelectedHardwareParameter()
    {
        if (listViewNetwork.SelectedItems.Count == 1)
        {
            ListViewItem item = listViewNetwork.SelectedItems[0];

            using var Form = new HardwareParameterForm((HardwareParameter)item.Tag,
                LoadHardwareInfo(), GetSelectedUnit());

            if (Form.ShowDialog() == DialogResult.OK)
            {
                String Text = GetHardwareDeviceName(Form.CreateParameter())
                        + RM.GetString("STR_GUI_FLT_SEPARATOR")
                        + GetHardwareValueName(Form.CreateParameter());
                item.Text = Text;
                item.SubItems[1].Text = Form.CreateParameter().Comparator.ToString()
                    + RM.GetString("STR_GUI_HARD_SPREFIX")
                    + Form.CreateParameter().Value.ToString()
                    + RM.GetString("STR_GUI_HARD_SPREFIX")
                    + GetHardwareValueUnit(Form.CreateParameter());

                item.Tag = Form.CreateParameter();

                UpdateSetupPanel();
            }
        }
    }

    /// <summary>
    /// Any state other than radioButtonMetric checked, including neither radio button checked,
    /// counts as Fahrenheit.
    /// </summary>
    private UnitOfMeasure GetSelectedUnit()
    {
        // Get temperature value unit of measure:
        return radioButtonMetric.Checked ? UnitOfMeasure.Celsius : UnitOfMeasure.Fahrenheit;
    }

    /// <summary>
    /// Temperature values take the label of the selected unit, load values take the percent label,
    /// and other types or an unmatched device or value give an empty string.
    /// </summary>
    private string GetHardwareValueUnit(HardwareParameter Parameter)
    {
        HardwareInfo Info = LoadHardwareInfo();
        if (Info == null) return String.Empty;

        foreach (HardwareDevice device in Info.HardwareDevices)
        {
            if (device.Identifier == Parameter.DeviceIdentifier)
            {
                foreach (HardwareValue value in device.Values)
                {
                    if (value.Identifier == Parameter.ValueIdentifier)
                    {
                        if (value.Type == HardwareValueType.Temperature)
                        {
                            if (GetSelectedUnit() == UnitOfMeasure.Celsius)
                            {
                                return RM.GetString("STR_GUI_HARD_CELSIUS");
                            }
                            else
                            {
                                return RM.GetString("STR_GUI_HARD_FAHRENHEIT");
                            }
                        }
                        else if (value.Type == HardwareValueType.Load)
                        {
                            return RM.GetString("STR_GUI_HARD_PERCENT");
                        }

                        return String.Empty;
                    }
                }
            }
        }
        return String.Empty;
    }

    /// <summary>
    /// Falls back to the unknown-value text when the device or value can no longer be found.
    /// </summary>
    private String GetHardwareValueName(HardwareParameter parameter)
    {
        HardwareValue value = FindHardwareValue(parameter);
        return (value == null) ? Strings.UnknownValueText : value.ToString();
    }

    /// <summary>
    /// Null devices and values are skipped. The result is null when hardware information is missing
    /// or nothing matches both identifiers.
    /// </summary>
    private HardwareValue FindHardwareValue(HardwareParameter parameter)
    {
        HardwareInfo info = LoadHardwareInfo();
        if (info == null) return null;
        foreach (HardwareDevice device in info.HardwareDevices)
        {
            if (device != null && device.Identifier == parameter.DeviceIdentifier)
            {
                foreach (HardwareValue value in device.Values)
                {
                    if (value != null && value.Identifier == parameter.ValueIdentifier)
                    {
                        return value;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first matching device's text, or the unknown-value text when there is no match.
    /// </summary>
    private String GetHardwareDeviceName(HardwareParameter parameter)
    {
        HardwareInfo info = LoadHardwareInfo();
        if (info == null) return Strings.UnknownValueText;
        foreach (HardwareDevice device in info.HardwareDevices)
        {
            if (device != null && device.Identifier == parameter.DeviceIdentifier)
            {
                return device.ToString();
            }
        }
        return Strings.UnknownValueText;
    }

    /// <summary>
    /// Returns the cached result while there is one. A null result from DataFactory is stored as
    /// null, so the next call fetches again.
    /// </summary>
    private HardwareInfo LoadHardwareInfo()
    {
        // Check if fully initialized:
        if (_cachedHardwareInfo != null) return _cachedHardwareInfo;

        // True only when the loading form was hidden before, so this call hides it again only if
        // this call showed it.
        Boolean VisibilityChanged = !loadingForm.Visible;
        loadingForm.SetOperationInfo(Strings.WaitRetrievingHardwareInformation);
        loadingForm.Show();
        // DoEvents lets the loading form paint before the blocking fetch, and it also handles any
        // other pending UI messages.
        Application.DoEvents();

        // Load dta:
        _cachedHardwareInfo = DataFactory.GetHardwareInfo(
            true, _temperatureCheckBox.Checked, true);
        // The data is kept in _cachedHardwareInfo after CloseHardwareInfo is called.
        DataFactory.CloseHardwareInfo();

        // Hide dialog:
        if (VisibilityChanged)
        {
            loadingForm.Hide();
        }

        return _cachedHardwareInfo;
    }

    private void OnHardwareListSelectionChanged(object sender, EventArgs e)
    {
        UpdateHardwareButtons();
    }

    /// <summary>
    /// Add and the list follow the hardware statistics checkbox; Configure needs exactly one
    /// selected row and Delete at least one.
    /// </summary>
    private void UpdateHardwareButtons()
    {
        _buttonHardAdd.Enabled = listViewNetwork.Enabled = _enableMonitorHardStats.Checked;
        _btnHardConfig.Enabled = (_enableMonitorHardStats.Checked && (listViewNetwork.SelectedItems.Count == 1));
        _buttonHardDelete.Enabled = _enableMonitorHardStats.Checked
            && (listViewNetwork.SelectedItems.Count > 0);
    }

    /// <summary>
    /// Does nothing without a selection. Otherwise it removes all selected rows and recomputes the
    /// buttons and the panel.
    /// </summary>
    private void OnRemoveHardwareParameterClicked(object sender, EventArgs e)
    {
        if (listViewNetwork.SelectedItems.Count >= 1)
        {
            foreach (ListViewItem item in listViewNetwork.SelectedItems)
            {
                listViewNetwork.Items.Remove(item);
            }
            UpdateHardwareButtons();
            UpdateSetupPanel();
        }
    }

    private void OnEditHardwareParameterClicked(object sender, EventArgs e)
    {
        EditSelectedHardwareParameter();
    }

    private void OnHardwareParameterDoubleClicked(object sender, EventArgs e)
    {
        EditSelectedHardwareParameter();
    }

    /// <summary>
    /// Converts every temperature threshold to the newly selected unit, on the assumption that each
    /// one was stored in the other unit, so it must run once per real unit switch. The int cast
    /// drops fractions: a conversion result of 69.8 is stored as 69, so switching back and forth
    /// can shift a threshold.
    /// </summary>
    private void ConvertHardwareParameterUnits()
    {
        // Convert elements:
        foreach (ListViewItem item in listViewNetwork.Items)
        {
            HardwareParameter param = (HardwareParameter)item.Tag;
            HardwareValue value = FindHardwareValue(param);
            if (value != null && value.Type == HardwareValueType.Temperature)
            {
                // Convert number:
                if (GetSelectedUnit() == UnitOfMeasure.Fahrenheit)
                {
                    param.Value = (int)DataFactory.ConvertCelsiusToFahrenheit(param.Value);
                }
                else if (GetSelectedUnit() == UnitOfMeasure.Celsius)
                {
                    param.Value = (int)DataFactory.ConvertFahrenheitToCelsius(param.Value);
                }

                // Redraw element:
                item.SubItems[1].Text = param.Comparator.ToString()
                    + RM.GetString("STR_GUI_HARD_SPREFIX")
                    + param.Value.ToString()
                    + RM.GetString("STR_GUI_HARD_SPREFIX")
                    + GetHardwareValueUnit(param);

                // Reengage:
                item.Tag = param;
            }
        }
    }

    /// <summary>
    /// Converts only when radioButtonImperial is checked at call time, mirroring
    /// OnUnitCelsiusChecked.
    /// </summary>
    private void OnUnitFahrenheitChecked(object sender, EventArgs e)
    {
        UpdateSetupPanel();
        if (radioButtonImperial.Checked)
        {
            ConvertHardwareParameterUnits();
        }
    }

    /// <summary>
    /// Clearing the cache makes the next LoadHardwareInfo call fetch fresh data.
    /// </summary>
    private void OnHardwareRefreshClicked(object sender, EventArgs e)
    {
        _cachedHardwareInfo = null;
        UpdateSetupPanel();
    }

    /// <summary>
    /// Turning IIS monitoring on loads the IIS lists first; a failed load sets the checkbox back to
    /// unchecked.
    /// </summary>
    private void OnIisMonitoringToggled(object sender, EventArgs e)
    {
        if (checkBoxMonitorIis.Checked)
        {
            // The argument is false while isLoading2 is set and true for a user change.
            Boolean regResult = LoadIisLists(!isLoading2);
            if (!regResult)
                checkBoxMonitorIis.Checked = false;
        }
        UpdateIisOptions();

        UpdateSetupPanel();
    }

    /// <summary>
    /// The IIS service controls are shown only while IIS monitoring is checked.
    /// </summary>
    private void UpdateIisOptions()
    {
        _monitorIISServices.Visible =
            _checkMonitorIISServices.Visible = checkBoxMonitorIis.Checked;

        if (checkBoxMonitorIis.Checked)
        {
            checkBoxNotifySiteStop.Enabled = true;
            checkBoxNotifyPoolStop.Enabled = true;

            // Turning IIS on reloads both notify options from RuntimeSettings, replacing whatever
            // the checkboxes showed; turning it off clears and disables them.
            checkBoxNotifySiteStop.Checked = RuntimeSettings.SendNotificationOnIISWebSiteStop;
            checkBoxNotifyPoolStop.Checked = RuntimeSettings.SendNotificationOnIISAppPoolStop;
        }
        else
        {
            checkBoxNotifyPoolStop.Enabled = false;
            checkBoxNotifySiteStop.Enabled = false;
            checkBoxNotifyPoolStop.Checked = false;
            checkBoxNotifySiteStop.Checked = false;
        }
    }

    /// <summary>
    /// The argument is true only when the toggle is not programmatic, so LoadAdDomains shows its
    /// error box only for user changes; a failed load turns the checkbox back off.
    /// </summary>
    private void OnActiveDirectoryToggled(object sender, EventArgs e)
    {
        if (_enableMonitorAD.Checked)
        {
            var RegResult = LoadAdDomains(!isLoading2);
            if (!RegResult)
                _enableMonitorAD.Checked = false;
        }
        UpdateActiveDirectoryOptions();

        UpdateSetupPanel();
    }

    /// <summary>
    /// When GetADInfo returns null, AD monitoring is forced off in both the checkbox and
    /// RuntimeSettings, and the checkbox is disabled. Otherwise the three AD options are copied
    /// from RuntimeSettings and the note text is built around the domain name.
    /// </summary>
    private void LoadActiveDirectoryInfo()
    {
        // Try to load AD info:
        String DomainName = RalleZa.Service.Configuration.Management.Factory.GetADInfo();
        if (DomainName == null)
        {
            _enableMonitorAD.Checked = false;
            _enableMonitorAD.Enabled = false;
            RuntimeSettings.MonitorAD = false;
            _runAdLockCheck.Checked = false;
            _chkBoxRequireChangePwd.Checked = RuntimeSettings.ADRequireChangePasswordOnReset;
        }
        else
        {
            _enableMonitorAD.Checked = RuntimeSettings.MonitorAD;
            _chkBoxRequireChangePwd.Checked = RuntimeSettings.ADRequireChangePasswordOnReset;
            _runAdLockCheck.Checked = RuntimeSettings.SendNotificationOnADUserLocked;
            _explicationInfoLabel.Text = RM.GetString("STR_GUI_SW2_ADTONOTE")
                + DomainName
                + RM.GetString("STR_GUI_SW2_ADDOMAIN");
        }

        this.UpdateActiveDirectoryOptions();
    }

    /// <summary>
    /// Copies the three AD checkboxes back into RuntimeSettings; it is the reverse of the loading
    /// step above.
    /// </summary>
    private void SaveActiveDirectorySettings()
    {
        RuntimeSettings.MonitorAD = _enableMonitorAD.Checked;
        RuntimeSettings.SendNotificationOnADUserLocked = _runAdLockCheck.Checked;
        RuntimeSettings.ADRequireChangePasswordOnReset = _chkBoxRequireChangePwd.Checked;
    }

    /// <summary>
    /// Loads the domains without showing an error box and reports whether they are available.
    /// </summary>
    private Boolean EnsureActiveDirectoryLoaded()
    {
        return LoadAdDomains(false);
    }

    /// <summary>
    /// Returns true at once when the manager is cached. Otherwise it refills listViewDisks with one
    /// row per non-null domain: image index 13, name and mode in the text, and the domain in Tag. A
    /// null manager is turned into an exception so that it takes the failure path and the next call
    /// tries again.
    /// </summary>
    private Boolean LoadAdDomains(Boolean ContinueOnFailure)
    {
        // Test if loaded:
        if (_cachedADManager != null) return true;
        Boolean Parsed = true;
        Boolean VisibilityChanged = !loadingForm.Visible;
        loadingForm.SetOperationInfo(Strings.WaitRetrievingActiveDirectoryInformation);
        loadingForm.Show();
        Application.DoEvents();
        try
        {
            // Retrieve AD info:
            _cachedADManager = RalleZa.Service.Configuration.Management.Factory.GetADManager();
            // Check:
            if (_cachedADManager == null)
                throw new Exception(Strings.ADInformationUnavailable);

            // AD module loaded ok:
            listViewDisks.Items.Clear();

            if (_cachedADManager.Domains != null)
            {
                foreach (var DomainItem in _cachedADManager.Domains)
                {
                    if (DomainItem == null) continue;
                    var columnDomain = listViewDisks.Items.Add(
                        DomainItem.Name + RM.GetString("STR_GUI_SW3_FODA_FUNCTIONAL") +
                        DomainItem.Mode + RM.GetString("STR_GUI_SW3_FODA_PARENTH"), 13);
                    columnDomain.Tag = DomainItem;
                }
            }
        }
        catch (Exception exc)
        {
            // Failures always return false; the message box appears only when ContinueOnFailure is
            // true.
            if (ContinueOnFailure)
            {
                MessageBox.Show(exc.Message, Strings.WindowTitleError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Parsed = false;
        }
        // This runs after the catch, so the loading form is hidden on failure as well, again only
        // if this call showed it.
        if (VisibilityChanged)
        {
            loadingForm.Hide();
        }
        return Parsed;
    }

    /// <summary>
    /// Both AD grids are visible only while AD monitoring is checked.
    /// </summary>
    private void UpdateActiveDirectoryOptions()
    {
        _gridAdLockAtt.Visible = _enableMonitorAD.Checked;
        _gridForestDomainInfo.Visible = _enableMonitorAD.Checked;

        if (_enableMonitorAD.Checked)
        {
            _runAdLockCheck.Enabled = true;
            return;
        }

        _runAdLockCheck.Enabled = false;
        // Turning AD off also clears the locked-user option, so SaveActiveDirectorySettings then
        // writes false for it.
        _runAdLockCheck.Checked = false;
    }
    #endregion User Methods
}
