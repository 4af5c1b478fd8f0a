/*
 * Moves settings between RuntimeSettings and this form's controls for process conditions, rules,
 * counter conditions, plugins and SQL Server monitoring, and handles the buttons and dialogs for
 * those sections. The load methods fill list views from RuntimeSettings. The save methods read
 * each list item's Tag back into RuntimeSettings, so every item's Tag must hold the matching
 * settings object. Most change handlers end with UpdateSetupPanel so that pending edits can be
 * committed, and the isLoading2 flag lets some handlers skip the module check or the change flag
 * while settings are being loaded. Import and export pass objects through the ImportExport dialog,
 * XML serialisation and IOOperations, and show any failure in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using ELLEDEX.Framework.Utils;
using RalleZa.Client;
using RalleZa.Configuration;
using RalleZa.Service.Configuration;
using RalleZa.Types;
using Microsoft.SqlServer.Management.Smo.Wmi;

#region Public classes
/// <summary>
/// This class holds all the configuration options for the PC Service
/// </summary>
public sealed partial class MonitorSettingsForm : System.Windows.Forms.Form
{
        #region Event Handlers
        /// <summary>
        /// Method EditSelectedProcessCondition ...
        /// </summary>
        private void EditSelectedProcessCondition()
        {
                // See if we have one process selected
                if (listViewPerformance.SelectedItems.Count == 1)
                {
                        // Get the process
                        System.Windows.Forms.ListViewItem process = listViewPerformance.SelectedItems[0];
                        using EditProcessCondition editProcess = new EditProcessCondition((ProcessCondition)process.Tag, false);
                        // Only a single selected item can be edited; with zero or several selected
                        // the method does nothing. On OK the item's Tag is replaced with the
                        // dialog's Condition, so GetProcessConditions later saves the edited
                        // object. On cancel the item keeps its old Tag and text.
                        if (editProcess.ShowDialog() == DialogResult.OK)
                        {
                                // Update the tag
                                process.Tag = editProcess.Condition;

                                // Update the outside text
                                process.Text = editProcess.Condition.ToString();

                                // Check if we need to disable or enable any buttons
                                UpdateProcessButtons();

                                // Update our buttons
                                UpdateSetupPanel();
                        }
                }
        }

        /// <summary>
        /// Copies the checkbox state and the conditions currently in listViewPerformance into
        /// RuntimeSettings. The list view's item order becomes the order of ProcessConditions.
        /// </summary>
        private void SaveProcessSettings()
        {
                RuntimeSettings.SendNotificationOnProcesses = sendProcessNotifications.Checked;
                RuntimeSettings.ProcessConditions = GetProcessConditions();
        }

        /// <summary>
        /// Method LoadProcessSettings ...
        /// </summary>
        private void LoadProcessSettings()
        {
                // The list is cleared first so that calling this method again replaces the items
                // instead of adding the stored conditions a second time.
                listViewPerformance.Items.Clear();

                sendProcessNotifications.Checked = RuntimeSettings.SendNotificationOnProcesses;

                // Each stored condition is turned into a list item by AddProcessConditionItem, in
                // the order it was stored.
                AddPerformanceCounters(RuntimeSettings.ProcessConditions);

                // The buttons are refreshed after the list is rebuilt, because clearing the list
                // also drops any earlier selection.
                UpdateProcessButtons();
        }

        /// <summary>
        /// processes must not be null, because foreach over a null list throws
        /// NullReferenceException. An empty list adds nothing.
        /// </summary>
        private void AddPerformanceCounters(List<ProcessCondition> processes)
        {
                foreach (ProcessCondition process in processes)
                {
                        AddProcessConditionItem(process);
                }
        }

        /// <summary>
        /// Method GetProcessConditions ...
        /// </summary>
        private List<ProcessCondition> GetProcessConditions()
        {
                // A new list is built on each call, so an empty list view gives an empty list
                // rather than null.
                List<ProcessCondition> processes = new List<ProcessCondition>();

                foreach (System.Windows.Forms.ListViewItem item in listViewPerformance.Items)
                {
                        // The cast throws InvalidCastException if any item's Tag holds something
                        // other than a ProcessCondition. A null Tag is added to the list as null.
                        processes.Add((ProcessCondition)item.Tag);
                }

                return processes;
        }

        /// <summary>
        /// Method OnSettingChanged ...
        /// </summary>
        private void OnSettingChanged(object sender, System.EventArgs e)
        {
                // This handler only refreshes the process buttons. It does not call
                // UpdateSetupPanel, so on its own it does not mark the settings as changed.
                UpdateProcessButtons();
        }

        /// <summary>
        /// Method OnAddRuleClick ...
        /// </summary>
        private void OnAddRuleClick(object sender, System.EventArgs e)
        {
                // Rule editing lives entirely in rulesControl. The handlers below only forward
                // clicks to it, and its changes come back through OnRulesChanged.
                rulesControl.AddRule();
        }

        /// <summary>
        /// Method SetProcessButtonsEnabled ...
        /// </summary>
        private void SetProcessButtonsEnabled(int selectedCount)
        {
                // Edit needs exactly one selected item, while remove accepts any positive count.
                // For example, with three selected, edit is disabled and remove is enabled.
                editProcessButton.Enabled = selectedCount == 1;
                removeProcessButton.Enabled = selectedCount > 0;
        }

        /// <summary>
        /// Method OnEditRuleClick ...
        /// </summary>
        private void OnEditRuleClick(object sender, System.EventArgs e)
        {
                // The edit button and a double click (OnRuleDoubleClick) both end in the same
                // EditSelectedRule call.
                rulesControl.EditSelectedRule();
        }

        /// <summary>
        /// Method OnDeleteRuleClick ...
        /// </summary>
        private void OnDeleteRuleClick(object sender, System.EventArgs e)
        {
                // Deleting acts on every selected rule, unlike plugin removal, which needs exactly
                // one selection.
                rulesControl.DeleteSelectedRules();
        }

        /// <summary>
        /// Method OnRuleDoubleClick ...
        /// </summary>
        private void OnRuleDoubleClick(object sender, System.EventArgs e)
        {
                // A double click behaves the same as the edit button.
                rulesControl.EditSelectedRule();
        }

        /// <summary>
        /// Method OnExportRulesClick ...
        /// </summary>
        private void OnExportRulesClick(object sender, System.EventArgs e)
        {
                // Each rule is wrapped with its name as the label, so the user can choose which
                // rules to export. The rule object itself is carried as the item's tag.
                List<ImportExport.Item> items = new List<ImportExport.Item>();
                foreach (Rule rule in rulesControl.GetRules())
                {
                        // rule.Name becomes the label shown in the selection dialog.
                        items.Add(new ImportExport.Item(rule, rule.Name));
                }

                using ImportExport form = new ImportExport(ConfigurationStrings.RULES, false, items);
                // The dialog is opened with false here and true in the import handlers. Only the
                // items the user picks come back through SelectedTags.
                if (form.ShowDialog() == DialogResult.OK)
                {
                        // Start the export
                        Rules exportRules = new Rules();
                        // Each item of SelectedTags is cast to Rule by the typed foreach, so the
                        // tags must be the Rule objects passed in above.
                        foreach (Rule rule in form.SelectedTags)
                        {
                                exportRules.RuleList.Add(rule);
                        }

                        // Now get the file and save it
                        exportDialog.Title = ConfigurationStrings.EXPORT_RULES_DIALOG_TITLE;
                        // exportDialog is shared with the counter export, so the file name, filter
                        // and overwrite prompt are set again on every use rather than left from
                        // the previous export.
                        exportDialog.FileName = ConfigurationStrings.RULES_EXPORT_DEFAULT_FILENAME;
                        // The same file type filter is used by the rules import, so exported files
                        // show up when importing.
                        exportDialog.Filter = ConfigurationStrings.IMPORT_EXPORT_FILE_TYPE;
                        // The user is asked before an existing file is replaced.
                        exportDialog.OverwritePrompt = true;
                        // Cancelling the save dialog discards the selection without writing
                        // anything.
                        if (exportDialog.ShowDialog() == DialogResult.OK)
                        {
                                // Only the write and the success message are guarded. An exception
                                // is reported with EXPORT_FAILED followed by the exception text,
                                // and it does not leave the form.
                                try
                                {
                                        // Write the results to disk
                                        IOOperations.Write(exportDialog.FileName, Rules.ToXml(exportRules), false);

                                        // Tell outside world we succeeded
                                        System.Windows.Forms.MessageBox.Show(ConfigurationStrings.RULES_EXPORTED_SUCCESSFULLY + "\n\n" + exportDialog.FileName, ConfigurationStrings.EXPORT_RULES_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                }
                                catch (System.Exception error)
                                {
                                        // Tell outside world we failed
                                        System.Windows.Forms.MessageBox.Show(ConfigurationStrings.EXPORT_FAILED + error.Message, ConfigurationStrings.EXPORT_RULES_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                        }
                }
        }

        /// <summary>
        /// Method OnImportRulesClick ...
        /// </summary>
        private void OnImportRulesClick(object sender, System.EventArgs e)
        {
                // importDialog is also used by the counter import with a different title and
                // filter, so both are set here each time.
                importDialog.Title = ConfigurationStrings.IMPORT_RULES_DIALOG_TITLE;
                importDialog.Filter = ConfigurationStrings.IMPORT_EXPORT_FILE_TYPE;
                // Cancelling the file picker leaves everything unchanged.
                if (importDialog.ShowDialog() == DialogResult.OK)
                {
                        // Prepare our list for later
                        List<ImportExport.Item> items = new List<ImportExport.Item>();

                        // Get the file
                        try
                        {
                                // Read the results from disk and add them to our list
                                Rules importRules = Rules.FromXml(IOOperations.Read(importDialog.FileName));

                                // Add to our items
                                foreach (Rule rule in importRules.RuleList)
                                {
                                        // The rules read from the file are listed by name so the
                                        // user can pick a subset to import.
                                        items.Add(new ImportExport.Item(rule, rule.Name));
                                }

                                // Now open our dialog
                                using ImportExport form = new ImportExport(ConfigurationStrings.RULES, true, items);
                                // The same try block also covers this dialog. A file that fails to
                                // parse is reported with IMPORT_FAILED, and the selection dialog
                                // never opens.
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                        // The counts feed the summary message. For example, with 1
                                        // imported and 2 failed, the message is "1" plus the
                                        // success text with no plural suffix, then the AND text,
                                        // then "2" and the failure text. Any count other than 1,
                                        // including 0, adds the suffix.
                                        int imported = 0;
                                        int failed = 0;
                                        // Rules are added one at a time, so a rule rejected by
                                        // rulesControl does not stop the rest of the selection.
                                        foreach (Rule rule in form.SelectedTags)
                                        {
                                                // Add to the list
                                                if (rulesControl.AddRule(rule))
                                                {
                                                        // UpdateSetupPanel runs once for each rule that is
                                                        // accepted, so the imported rules become changes
                                                        // that can be committed.
                                                        imported++;

                                                        // Enable the OK and Cancel buttons so the changes can be committed
                                                        UpdateSetupPanel();
                                                }
                                                else
                                                {
                                                        // A false result from AddRule is only counted; no
                                                        // reason is shown for each rule.
                                                        failed++;
                                                }
                                        }

                                        // Tell outside world we succeeded
                                        System.Windows.Forms.MessageBox.Show(imported.ToString() + ConfigurationStrings.RULES_IMPORTED_SUCCESSFULLY + ((imported == 1 ? String.Empty : ConfigurationStrings.RULES_IMPORTED_SUCCESSFULLY_COUNTER_SUFFIX)) + ConfigurationStrings.AND + failed.ToString() + ConfigurationStrings.RULES_FAILED_TO_BE_IMPORTED, ConfigurationStrings.IMPORT_RULES_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                }
                        }
                        catch (System.Exception error)
                        {
                                // Tell outside world we failed
                                System.Windows.Forms.MessageBox.Show(ConfigurationStrings.IMPORT_FAILED + error.Message, ConfigurationStrings.IMPORT_RULES_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                }
        }

        /// <summary>
        /// Method OnResetDebugLogClick ...
        /// </summary>
        private void OnResetDebugLogClick(object sender, System.EventArgs e)
        {
                // Check if we are supposed to do anything
                bool debugLog = RuntimeSettings.DebugLog;
                // Only turning the debug log on asks for confirmation, with No as the default
                // button. Turning it off happens without a prompt.
                if (!debugLog)
                {
                        // Check preference
                        if (System.Windows.Forms.MessageBox.Show(ConfigurationStrings.DEBUG_WARNING, ConfigurationStrings.TROUBLESHOOTING_WARNING_TITLE, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                                // Exit
                                return;
                        }
                }

                // The flag is flipped in RuntimeSettings, and the expiry time is cleared in both
                // directions, so any earlier expiry no longer applies.
                RuntimeSettings.DebugLog = !debugLog;
                RuntimeSettings.DebugLogExpiryTime = null;

                // Update our controls
                UpdateControlStates();
        }

        /// <summary>
        /// Method OnRulesChanged ...
        /// </summary>
        private void OnRulesChanged(object sender, System.EventArgs e)
        {
                // Changes that rulesControl raises while settings are being loaded must not count
                // as user edits, so the setup panel is left alone then.
                if (this.isLoading2)
                {
                        return;
                }

                // Update our buttons
                UpdateSetupPanel();
        }

        /// <summary>
        /// Method OnImportCounterConditionsClick ...
        /// </summary>
        private void OnImportCounterConditionsClick(object sender, System.EventArgs e)
        {
                // The same importDialog is reused here with the counter title and filter, which
                // replace whatever the rules import set.
                importDialog.Title = ConfigurationStrings.IMPORT_COUNTERS_DIALOG_TITLE;
                importDialog.Filter = ConfigurationStrings.IMPORT_COUNTER_EXPORT_FILE_TYPE;
                // Cancelling the file picker leaves the counter list unchanged.
                if (importDialog.ShowDialog() == DialogResult.OK)
                {
                        // Prepare our list for later
                        List<ImportExport.Item> items = new List<ImportExport.Item>();

                        // Get the file
                        try
                        {
                                // Read the results from disk and add them to our list
                                CounterConditions importConditions = CounterConditions.FromXml(IOOperations.Read(importDialog.FileName));

                                // Add to our items
                                foreach (CounterCondition condition in importConditions.Conditions)
                                {
                                        // Conditions are labelled by their Name in the selection
                                        // dialog.
                                        items.Add(new ImportExport.Item(condition, condition.Name));
                                }

                                // Now open our dialog
                                using ImportExport form = new ImportExport(ConfigurationStrings.COUNTERS, true, items);
                                if (form.ShowDialog() == DialogResult.OK)
                                {
                                        // The counts work as in the rules import. Here a false
                                        // result from AddCounterConditionItem is counted as
                                        // failed.
                                        int imported = 0;
                                        int failed = 0;
                                        // The typed foreach casts each selected tag back to
                                        // CounterCondition.
                                        foreach (CounterCondition condition in form.SelectedTags)
                                        {
                                                // Add to the list
                                                if (AddCounterConditionItem(condition))
                                                {
                                                        // Each accepted condition marks the settings as
                                                        // changed.
                                                        imported++;

                                                        // Enable the OK and Cancel buttons so the changes can be committed
                                                        UpdateSetupPanel();
                                                }
                                                else
                                                {
                                                        // A rejected condition is only counted and does not
                                                        // stop the rest of the import.
                                                        failed++;
                                                }
                                        }

                                        // Tell outside world we succeeded
                                        System.Windows.Forms.MessageBox.Show(imported.ToString() + ConfigurationStrings.COUNTERS_IMPORTED_SUCCESSFULLY + ((imported == 1 ? String.Empty : ConfigurationStrings.COUNTERS_IMPORTED_SUCCESSFULLY_COUNTER_SUFFIX)) + ConfigurationStrings.AND + failed.ToString() + ConfigurationStrings.COUNTERS_FAILED_TO_BE_IMPORTED, ConfigurationStrings.IMPORT_COUNTERS_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                }
                        }
                        catch (System.Exception error)
                        {
                                // Tell outside world we failed
                                System.Windows.Forms.MessageBox.Show(ConfigurationStrings.IMPORT_FAILED + error.Message, ConfigurationStrings.IMPORT_COUNTERS_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                }
        }

        /// <summary>
        /// Method OnExportCounterConditionsClick ...
        /// </summary>
        private void OnExportCounterConditionsClick(object sender, System.EventArgs e)
        {
                // Prepare our list for later
                List<ImportExport.Item> items = new List<ImportExport.Item>();
                // The export reads the conditions straight from counterConditionList, so unsaved
                // edits in the list are exported too.
                foreach (System.Windows.Forms.ListViewItem item in counterConditionList.Items)
                {
                        // Every item's Tag must be a CounterCondition, or the cast throws before
                        // the dialog opens.
                        CounterCondition condition = (CounterCondition)item.Tag;
                        // The condition's Name is the label the user sees when choosing what to
                        // export.
                        items.Add(new ImportExport.Item(condition, condition.Name));
                }

                // Now open our dialog
                using ImportExport form = new ImportExport(ConfigurationStrings.COUNTERS, false, items);
                // Only the conditions picked in this dialog are written out.
                if (form.ShowDialog() == DialogResult.OK)
                {
                        // Start the export
                        CounterConditions exportConditions = new CounterConditions();
                        // The selected tags are cast back to CounterCondition and collected for
                        // serialisation.
                        foreach (CounterCondition condition in form.SelectedTags)
                        {
                                // The selected conditions are collected into one CounterConditions
                                // object, which is serialised as a whole below.
                                exportConditions.Conditions.Add(condition);
                        }

                        // Now get the file and save it
                        exportDialog.Title = ConfigurationStrings.EXPORT_COUNTER_DIALOG_TITLE;
                        // The file name, filter and overwrite prompt are set again because
                        // exportDialog may still hold the values from the rules export.
                        exportDialog.FileName = ConfigurationStrings.COUNTERS_EXPORT_DEFAULT_FILENAME;
                        // The counter filter matches the one used by the counter import.
                        exportDialog.Filter = ConfigurationStrings.IMPORT_COUNTER_EXPORT_FILE_TYPE;
                        // The user is asked before an existing file is replaced.
                        exportDialog.OverwritePrompt = true;
                        // Cancelling the save dialog writes nothing.
                        if (exportDialog.ShowDialog() == DialogResult.OK)
                        {
                                // Write or serialisation errors are caught and shown below. They
                                // are not rethrown.
                                try
                                {
                                        // Write the results to disk
                                        IOOperations.Write(exportDialog.FileName, CounterConditions.ToXml(exportConditions), false);

                                        // Tell outside world we succeeded
                                        System.Windows.Forms.MessageBox.Show(ConfigurationStrings.COUNTERS_EXPORTED_SUCCESSFULLY + "\n\n" + exportDialog.FileName, ConfigurationStrings.EXPORT_COUNTER_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                }
                                catch (System.Exception error)
                                {
                                        // The error message starts with EXPORT_FAILED, followed by
                                        // the exception's message.
                                        System.Windows.Forms.MessageBox.Show(ConfigurationStrings.EXPORT_FAILED + error.Message, ConfigurationStrings.EXPORT_COUNTER_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                        }
                }
        }

        /// <summary>
        /// Method OnCounterItemChecked ...
        /// </summary>
        private void OnCounterItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
                // A check change marks the settings as changed only while refreshOnCheck is set.
                // When it is clear, check changes pass without touching the setup panel.
                if (this.refreshOnCheck)
                {
                        UpdateSetupPanel();
                }
        }

        /// <summary>
        /// Method OnSelectAllCountersClick ...
        /// </summary>
        private void OnSelectAllCountersClick(object sender, System.EventArgs e)
        {
                // Every item in age is checked in turn. This method calls nothing else, so any
                // refresh depends on handlers attached to that list.
                foreach (System.Windows.Forms.ListViewItem item in age.Items)
                {
                        // Setting Checked on an item that is already checked leaves its state as
                        // it is.
                        item.Checked = true;
                }
        }

        /// <summary>
        /// Method OnDeselectAllCountersClick ...
        /// </summary>
        private void OnDeselectAllCountersClick(object sender, System.EventArgs e)
        {
                // Every item in age is unchecked in turn, the reverse of OnSelectAllCountersClick.
                foreach (System.Windows.Forms.ListViewItem item in age.Items)
                {
                        // Setting Checked on an item that is already unchecked leaves its state as
                        // it is.
                        item.Checked = false;
                }
        }

        /// <summary>
        /// Method OnVMwareEnabledChanged ...
        /// </summary>
        private void OnVMwareEnabledChanged(object sender, System.EventArgs e)
        {
                // When the box is unchecked, this handler also sets the checkbox's own Enabled to
                // false.
                if (!this.monitorVMware.Checked)
                {
                        this.monitorVMware.Enabled = false;
                }

                // Associate a plugin
                if (this.monitorVMware.Checked && !this.isLoading2 && !this.EnsureModuleInstalled(ServerModuleType.VMware, ConfigurationStrings.SERVERCFG_MSG_OPTION_NEEDS_NESTED_PC_CLIENT, null))
                {
                        // If the module check fails, the box is unchecked and the method returns
                        // before the group visibility and setup panel are updated. During loading
                        // (isLoading2) the check is skipped entirely.
                        this.monitorVMware.Checked = false;
                        return;
                }
                // The VMware group is shown only while monitoring is checked.
                this.vmwareGroup.Visible = this.monitorVMware.Checked;
                // After the group's visibility changes, the VMware notification options are
                // refreshed and then the setup panel is flagged.
                UpdateVMwareNotificationOptions();
                UpdateSetupPanel();
        }

        /// <summary>
        /// Method OnSecondaryOptionChanged ...
        /// </summary>
        private void OnSecondaryOptionChanged(object sender, System.EventArgs e)
        {
                // The recovery option depends on the match option. It is enabled only when
                // notifyOnMatch is checked.
                this.notifyOnRecovery.Enabled = this.notifyOnMatch.Checked;
                // Unchecking notifyOnMatch also clears notifyOnRecovery, so a hidden recovery
                // setting is never left on.
                if (!this.notifyOnMatch.Checked)
                        this.notifyOnRecovery.Checked = false;
                // Either change counts as an edit, so the setup panel is refreshed.
                UpdateSetupPanel();
        }

        /// <summary>
        /// Method OnHelpLinkClicked ...
        /// </summary>
        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
                // The link is opened by the static OpenLink, which does not depend on form state.
                OpenLink();
        }

        /// <summary>
        /// Method OpenLink ...
        /// </summary>
        private static void OpenLink()
        {
                // Any exception from Process.Start is swallowed, so a link that cannot be opened
                // shows nothing to the user.
                try
                {
                        System.Diagnostics.Process.Start("http://www.microsoft.com/downloads/details.aspx?displaylang=en&FamilyID=d09c1d60-c5e6-4565-8980-dfbfd63b50b2");
                }

                catch
                {
                }
        }

        /// <summary>
        /// Method OnDocumentationLinkClicked ...
        /// </summary>
        private void OnDocumentationLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
                // OpenHomePage handles the documentation link.
                OpenHomePage();
        }
        #endregion

        #region Plugins

        /// <summary>
        /// Method OnApplyClick ...
        /// </summary>
        private void OnApplyClick(object sender, EventArgs e)
        {
                // Settings are saved first, so the setup panel and control states that follow are
                // refreshed from the values just written.
                SaveSettings();
                UpdateSetupPanel();
                UpdateControlStates();
        }

        /// <summary>
        /// Method OnAddPluginClick ...
        /// </summary>
        private void OnAddPluginClick(object sender, EventArgs e)
        {
                // Cancelling the file picker does nothing. Otherwise the chosen file is loaded and
                // its plugins are offered for selection.
                if (openFileDialogSettings.ShowDialog() == DialogResult.OK)
                {
                        // Errors from loading the file, the selection dialog or adding items are
                        // all caught by this one try block and shown with the plugin import title.
                        try
                        {
                                // Let the user pick the plugins of the file
                                using PluginSelectionForm selection = new PluginSelectionForm(openFileDialogSettings.FileName, PluginLoader.LoadFromFile(openFileDialogSettings.FileName));
                                // The user chooses which plugins found in the file to add, and
                                // nothing is added on cancel.
                                if (selection.ShowDialog() == DialogResult.OK)
                                {
                                        // added records whether any AddPluginItem call returned
                                        // true, so the panel and buttons are refreshed at most
                                        // once.
                                        bool added = false;
                                        foreach (PluginInfo plugin in selection.GetSelectedPlugins())
                                        {
                                                // AddPluginItem also returns true for a plugin
                                                // already in the list, so a file whose plugins are
                                                // all listed still sets added.
                                                if (AddPluginItem(plugin))
                                                {
                                                        added = true;
                                                }
                                        }

                                        // When every selected plugin was null, nothing is
                                        // refreshed and the setup panel stays unchanged.
                                        if (added)
                                        {
                                                UpdateSetupPanel();
                                                UpdatePluginButtons();
                                        }
                                }
                        }

                        catch (System.Exception error)
                        {
                                System.Windows.Forms.MessageBox.Show(error.Message, ConfigurationStrings.PLUGIN_IMPORT_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                }
        }

        /// <summary>
        /// Rebuilds pluginList from RuntimeSettings.Plugins. Clearing first keeps repeated loads
        /// from doubling the entries.
        /// </summary>
        private void LoadPluginList()
        {
                // Prepare our list for adding
                pluginList.Items.Clear();

                // Get all our plugins
                foreach (PluginInfo plugin in RuntimeSettings.Plugins)
                {
                        // The return value is not needed here. Null entries are skipped, and
                        // entries equal to ones already listed are not added twice.
                        AddPluginItem(plugin);
                }

                // The buttons are refreshed after the rebuild, because the earlier selection was
                // cleared.
                UpdatePluginButtons();
        }

        /// <summary>
        /// Stores the plugins in their list view order, so reordering the items changes the order
        /// saved in RuntimeSettings.Plugins.
        /// </summary>
        private void SavePluginList()
        {
                // Prepare our list for adding
                List<PluginInfo> plugins = new List<PluginInfo>();

                // Get all our plugins
                foreach (System.Windows.Forms.ListViewItem item in pluginList.Items)
                {
                        // Every item's Tag must be a PluginInfo, as AddPluginItem sets it.
                        plugins.Add((PluginInfo)item.Tag);
                }

                // Save it
                RuntimeSettings.Plugins = plugins;
        }

        /// <summary>
        /// Method AddPluginItem ...
        /// </summary>
        private bool AddPluginItem(PluginInfo pluginInfo)
        {
                // Check if we are supposed to do anything
                if (pluginInfo == null)
                {
                        // A null plugin adds nothing and returns false. This is the only case
                        // where the method returns false.
                        return false;
                }

                // Check if plugin already exists on the list
                if (ContainsPlugin(pluginInfo))
                {
                        // A plugin equal to one already listed is not added again, yet the method
                        // still returns true.
                        return true;
                }

                // Prepare some variables
                int iconIndex = 20;

                // Check if we need to validate the plugin
                if (!pluginInfo.Validated)
                {
                        // Validate it
                        try
                        {
                                // Validation was a success, move to ok
                                pluginInfo = PluginLoader.ValidatePlugin(pluginInfo);
                        }

                        catch
                        {
                                // Some error, move to error
                                iconIndex = 21;
                        }
                }

                // Add the plugin to the drawing
                System.Windows.Forms.ListViewItem item = pluginList.Items.Add(pluginInfo.Name, iconIndex);
                // The icon index starts at 20 and becomes 21 only when ValidatePlugin throws. In
                // that case the unvalidated PluginInfo is still listed, with the second icon. The
                // sub-items fill the Version, FileName and Description columns after the name.
                item.SubItems.Add(pluginInfo.Version);
                item.SubItems.Add(pluginInfo.FileName);
                item.SubItems.Add(pluginInfo.Description);
                // The Tag is what SavePluginList, ContainsPlugin and the info and configure
                // handlers read back. After a successful validation it holds the validated object
                // returned by ValidatePlugin.
                item.Tag = pluginInfo;
                // A plugin that failed validation is still counted as added.
                return true;
        }

        /// <summary>
        /// Method ContainsPlugin ...
        /// </summary>
        private bool ContainsPlugin(PluginInfo pluginInfo)
        {
                // Go over all our items and see if we already have it
                foreach (System.Windows.Forms.ListViewItem item in pluginList.Items)
                {
                        // Duplicates are detected with PluginInfo.Equals, so what counts as the
                        // same plugin is decided by that type.
                        PluginInfo itemInfo = (PluginInfo)item.Tag;
                        if (itemInfo.Equals(pluginInfo))
                        {
                                // The search stops at the first match.
                                return true;
                        }
                }

                // No plugin found
                return false;
        }

        /// <summary>
        /// Only the button states depend on the selection, so the setup panel is not touched.
        /// </summary>
        private void OnPluginSelectionChanged(object sender, System.EventArgs e)
        {
                // Handle our buttons
                UpdatePluginButtons();
        }

        /// <summary>
        /// Method UpdatePluginButtons ...
        /// </summary>
        private void UpdatePluginButtons()
        {
                // The chained assignment enables configure, edit and info together, and only for
                // exactly one selected plugin.
                configurePluginButton.Enabled = editPluginButton.Enabled = showPluginInfoButton.Enabled = pluginList.SelectedItems.Count == 1;

                // Move down needs one selected item that is not last. With 3 items, index 2 gives
                // 2 < 2, which is false, so the button is disabled; index 1 enables it.
                movePluginDownButton.Enabled = pluginList.SelectedItems.Count == 1 && pluginList.SelectedItems[0].Index < pluginList.Items.Count - 1;
                // Move up needs one selected item above index 0.
                movePluginUpButton.Enabled = pluginList.SelectedItems.Count == 1 && pluginList.SelectedItems[0].Index > 0;
        }

        /// <summary>
        /// Method OnRemovePluginClick ...
        /// </summary>
        private void OnRemovePluginClick(object sender, System.EventArgs e)
        {
                // See if we have something to remove
                if (pluginList.SelectedItems.Count == 1)
                {
                        // Only a single selection is removed; with several items selected, nothing
                        // happens. Removal is saved only when SavePluginList next runs.
                        pluginList.Items.Remove(pluginList.SelectedItems[0]);
                        UpdateSetupPanel();
                        UpdatePluginButtons();
                }
        }

        /// <summary>
        /// Method OnShowPluginInfoClick ...
        /// </summary>
        private void OnShowPluginInfoClick(object sender, System.EventArgs e)
        {
                // The try block covers validation and building the text, so a plugin that no
                // longer validates shows its error instead of the info box.
                try
                {
                        if (pluginList.SelectedItems.Count == 1)
                        {
                                // Get our plugin
                                PluginInfo plugin = (PluginInfo)pluginList.SelectedItems[0].Tag;
                                // The plugin is validated again each time the info is shown. The
                                // result is used only for the text, and the item's Tag is not
                                // replaced.
                                plugin = PluginLoader.ValidatePlugin(plugin);

                                // Name, description and version are each on their own line, then a
                                // blank line before the path and class name.
                                string content = ConfigurationStrings.PLUGIN_NAME + plugin.Name;
                                content += ("\n" + ConfigurationStrings.PLUGIN_DESCRIPTION + plugin.Description);
                                content += ("\n" + ConfigurationStrings.PLUGIN_VERSION + plugin.Version);
                                content += ("\n\n" + ConfigurationStrings.PLUGIN_PATH + plugin.FileName);
                                content += ("\n" + ConfigurationStrings.PLUGIN_CLASS + plugin.ClassName);

                                // Show it
                                System.Windows.Forms.MessageBox.Show(content, ConfigurationStrings.PLUGIN_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                }

                catch (System.Exception error)
                {
                        // Errors here are shown under the edit dialog title, not the info title.
                        System.Windows.Forms.MessageBox.Show(error.Message, ConfigurationStrings.PLUGIN_EDIT_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
        }

        /// <summary>
        /// Method OnToggleMaintenanceClick ...
        /// </summary>
        private void OnToggleMaintenanceClick(object sender, System.EventArgs e)
        {
                // Maintenance mode is flipped straight in RuntimeSettings, without going through
                // SaveSettings or the setup panel, and only the status display is refreshed.
                RuntimeSettings.MaintenanceMode = !RuntimeSettings.MaintenanceMode;

                // Update our display
                UpdateServiceStatusDisplay();
        }

        /// <summary>
        /// Method OnConfigurePluginClick ...
        /// </summary>
        private void OnConfigurePluginClick(object sender, System.EventArgs e)
        {
                // Loading the plugin, getting its form and showing it are all inside this try
                // block. Any failure ends in the error message below.
                try
                {
                        // Nothing happens unless exactly one plugin is selected.
                        if (pluginList.SelectedItems.Count == 1)
                        {
                                // Get our plugin
                                PluginInfo plugin = (PluginInfo)pluginList.SelectedItems[0].Tag;

                                // See if we already have an existing plugin object, if we do, delete it
                                if (this.activePlugin != null)
                                {
                                        // The handlers are detached from the previously configured
                                        // plugin before it is replaced, so the old instance can no
                                        // longer read or write settings. Removing with a new
                                        // delegate works because delegates compare equal by target
                                        // and method.
                                        this.activePlugin.OnGetValueForKey -= new ClientPlugin.GetValueForKeyDelegate(GetPluginValue);
                                        // The setter is detached as well, so the old plugin can no
                                        // longer write settings.
                                        this.activePlugin.OnSetValueForKey -= new ClientPlugin.SetValueForKeyDelegate(SetPluginValue);
                                        // The field is cleared before LoadPlugin runs, so a load
                                        // that throws leaves no stale plugin attached.
                                        this.activePlugin = null;
                                }

                                // Load our configuration
                                this.activePlugin = PluginLoader.LoadPlugin(plugin);

                                // Prepare the method for getting the values
                                this.activePlugin.OnGetValueForKey += new ClientPlugin.GetValueForKeyDelegate(GetPluginValue);
                                // Both handlers are attached before GetConfigurationForm is
                                // called, so the form can already read and write values through
                                // GetPluginValue and SetPluginValue.
                                this.activePlugin.OnSetValueForKey += new ClientPlugin.SetValueForKeyDelegate(SetPluginValue);

                                // Get a configuration form
                                System.Windows.Forms.Form form = this.activePlugin.GetConfigurationForm();
                                // A plugin with no configuration form has its handlers detached
                                // and the user is told so. activePlugin still refers to that
                                // instance.
                                if (form == null)
                                {
                                        this.activePlugin.OnGetValueForKey -= new ClientPlugin.GetValueForKeyDelegate(GetPluginValue);
                                        this.activePlugin.OnSetValueForKey -= new ClientPlugin.SetValueForKeyDelegate(SetPluginValue);
                                        // This message is informational, not an error, because
                                        // having no options is a valid plugin state.
                                        System.Windows.Forms.MessageBox.Show(ConfigurationStrings.PLUGIN_NO_CONFIGURATION_OPTIONS, ConfigurationStrings.PLUGIN_EDIT_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        // Returning here skips the title and ShowDialog calls
                                        // below.
                                        return;
                                }

                                // Alter the form
                                form.Text = this.activePlugin.GetPluginName() + ConfigurationStrings.PLUGIN_CONFIGURATION_CONFIGURATION_BOX_SUFFIX;
                                // The plugin's form is titled with the plugin name plus a suffix,
                                // and centred over this form before it is shown modally.
                                form.StartPosition = FormStartPosition.CenterParent;

                                // Show the plugin's configuration
                                form.ShowDialog();
                        }
                }

                catch (System.Exception error)
                {
                        // Any exception, including one from the plugin's own form, is shown here
                        // and is not rethrown.
                        System.Windows.Forms.MessageBox.Show(error.Message, ConfigurationStrings.PLUGIN_EDIT_DIALOG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
        }

        /// <summary>
        /// Method GetPluginValue ...
        /// </summary>
        private string GetPluginValue(object sender, string key)
        {
                // Get the plugin object
                ClientPlugin plugin = (ClientPlugin)sender;

                // Return the value
                return RuntimeSettings.GetPluginValue(plugin.GetType().FullName, key);
        }

        /// <summary>
        /// Method SetPluginValue ...
        /// </summary>
        private void SetPluginValue(object sender, string key, string value)
        {
                // Get the plugin object
                ClientPlugin plugin = (ClientPlugin)sender;

                // Store the value
                RuntimeSettings.SetPluginValue(plugin.GetType().FullName, key, value);
        }

        #endregion

        #region SQL Server SMOCenter
        /// <summary>
        /// Method LoadSqlServerSettings ...
        /// </summary>
        private void LoadSqlServerSettings()
        {
                // Load the state information
                bool isSQLServerMonitored = RuntimeSettings.MonitorSqlServer;
                // The monitoring flag is read once into a local, which later decides whether the
                // notification checkboxes are loaded.
                monitorSqlServer.Checked = isSQLServerMonitored;

                // Load the SQL server information
                sqlServerNameBox.Text = RuntimeSettings.SqlServerServerName;
                // A blank or whitespace-only instance name selects the default-instance option.
                // For example, "  " trims to length 0, so the default option is chosen.
                if (RuntimeSettings.SqlServerInstanceName.Trim().Length == 0)
                {
                        sqlDefaultInstanceOption.Checked = true;
                }
                else
                {
                        // Any other value selects the named-instance option.
                        sqlNamedInstanceOption.Checked = true;
                }
                // The instance text box is filled in both cases. SaveSqlServerSettings ignores it
                // while the default option is checked.
                sqlInstanceNameBox.Text = RuntimeSettings.SqlServerInstanceName;

                // Load the security information
                sqlWindowsAuthentication.Checked = RuntimeSettings.SqlServerUseWindowsAuthentication;
                // The username is loaded whatever the authentication mode.
                // OnWindowsAuthenticationChanged only makes it read-only.
                sqlUsernameBox.Text = RuntimeSettings.SqlServerUsername;
                // The stored password is handed to the box through SecureTextBox.SetSecureString
                // rather than as plain Text.
                sqlPasswordBox.SecureText = SecureTextBox.SetSecureString(RuntimeSettings.SqlServerPassword);

                // Load the advanced options
                sqlShowSystemDatabases.Checked = RuntimeSettings.SqlServerShowSystemDatabases;
                // The three notification options are loaded only when SQL Server is monitored.
                // Otherwise they keep their current states.
                if (isSQLServerMonitored)
                {
                        notifyLongQueryTime.Checked = RuntimeSettings.SendNotificationOnSqlServerLongQueryExecutionTime;
                        notifyHighDatabaseSize.Checked = RuntimeSettings.SendNotificationOnSqlServerHighDatabaseSize;
                        notifyQueryFilter.Checked = RuntimeSettings.SendNotificationOnSqlQueryFilter;
                }
                // The threshold values are loaded whether or not monitoring is on, so they keep
                // their stored numbers.
                longQueryTimeInput.Value = RuntimeSettings.SqlServerLongQueryExecutionTime;
                highDatabaseSizeInput.Value = RuntimeSettings.SqlServerHighDatabaseSize;

                // Load the query filters
                LoadSqlQueryFilters();
        }

        /// <summary>
        /// Method SaveSqlServerSettings ...
        /// </summary>
        private void SaveSqlServerSettings()
        {
                // Every SQL Server setting is written back from the controls, including options
                // whose controls are disabled.
                RuntimeSettings.MonitorSqlServer = monitorSqlServer.Checked;
                RuntimeSettings.SqlServerServerName = sqlServerNameBox.Text;
                // The default-instance option is saved as an empty instance name, which
                // LoadSqlServerSettings reads back as the default option.
                RuntimeSettings.SqlServerInstanceName = sqlDefaultInstanceOption.Checked ? String.Empty : sqlInstanceNameBox.Text;
                RuntimeSettings.SqlServerUseWindowsAuthentication = sqlWindowsAuthentication.Checked;
                RuntimeSettings.SqlServerUsername = sqlUsernameBox.Text;
                // The password is read back out of the secure box with GetSecureText before it is
                // stored.
                RuntimeSettings.SqlServerPassword = SecureTextBox.GetSecureText(sqlPasswordBox.SecureText);
                RuntimeSettings.SqlServerShowSystemDatabases = sqlShowSystemDatabases.Checked;
                RuntimeSettings.SendNotificationOnSqlServerLongQueryExecutionTime = notifyLongQueryTime.Checked;
                RuntimeSettings.SendNotificationOnSqlServerHighDatabaseSize = notifyHighDatabaseSize.Checked;
                // The numeric inputs are cast to int for storage.
                RuntimeSettings.SqlServerLongQueryExecutionTime =(int) longQueryTimeInput.Value;
                RuntimeSettings.SqlServerHighDatabaseSize = (int)highDatabaseSizeInput.Value;
                // The query filter flag is saved together with the filter list that follows.
                RuntimeSettings.SendNotificationOnSqlQueryFilter = notifyQueryFilter.Checked;

                // Save the query filters
                RuntimeSettings.SqlServerQueryFilters= GetSqlQueryFilters();
        }

        /// <summary>
        /// Method OnMonitorSqlServerChanged ...
        /// </summary>
        private void OnMonitorSqlServerChanged(object sender, System.EventArgs e)
        {
                // The checkbox state is read before the module check, which may uncheck it.
                bool enabled = monitorSqlServer.Checked;

                // Associate a plugin
                if (enabled && !this.isLoading2 && !this.EnsureModuleInstalled(ServerModuleType.SQLServer, ConfigurationStrings.SERVERCFG_MSG_OPTION_NEEDS_NESTED_PC_CLIENT, null))
                {
                        // If the module is not available, the box is unchecked and the method
                        // returns before any controls change. While loading (isLoading2), the
                        // check is skipped.
                        monitorSqlServer.Checked = false;
                        return;
                }

                // The SQL group and the three notification options follow the monitoring checkbox.
                sqlServerGroup.Visible = enabled;
                notifyLongQueryTime.Enabled = enabled;
                notifyHighDatabaseSize.Enabled = enabled;
                notifyQueryFilter.Enabled = enabled;
                // Turning monitoring off clears all three notification options, so they are saved
                // as off.
                if (!enabled)
                {
                        notifyLongQueryTime.Checked = false;
                        notifyHighDatabaseSize.Checked = false;
                        notifyQueryFilter.Checked = false;
                }

                // Activate our buttons
                UpdateSetupPanel();
        }

        /// <summary>
        /// Method GetSqlServerInstances ...
        /// </summary>
        private List<SqlServerInstance> GetSqlServerInstances()
        {
                // Create the list
                List<SqlServerInstance> servers = new List<SqlServerInstance>();

                // Query the local computer for its SQL Server instances
                var smo = new ManagedComputer();
                // ManagedComputer created without a machine name refers to the local computer, so
                // only local instances are listed.
                foreach (ServerInstance instance in smo.ServerInstances)
                {
                        // Create a new instance
                        SqlServerInstance server = new SqlServerInstance();
                        // The default instance, named "MSSQLSERVER", gets a fixed display string.
                        // A named instance is shown as machine\instance; for example, machine PC1
                        // with instance SQLEXPRESS gives "PC1\SQLEXPRESS".
                        server.Name = instance.Name.Equals("MSSQLSERVER") ? ConfigurationStrings.SERVERCFG_SQL_SERVER_INSTANCE_CONNECT_SUCCESS : smo.Name + "\\" + instance.Name;
                        // Server and InstanceName keep the raw parts separately from the display
                        // Name.
                        server.Server = smo.Name;
                        // InstanceName keeps the raw WMI name, including "MSSQLSERVER" for the
                        // default instance.
                        server.InstanceName = instance.Name;

                        // Add to the list
                        servers.Add(server);
                }

                // The list is empty when the computer has no instances.
                return servers;
        }

        private void OnWindowsAuthenticationChanged(object sender, System.EventArgs e)
        {
                // With Windows authentication checked, both the username and password boxes become
                // read-only through one chained assignment.
                sqlPasswordBox.ReadOnly = sqlUsernameBox.ReadOnly = sqlWindowsAuthentication.Checked;

                // Activate our buttons
                UpdateSetupPanel();
        }

        /// <summary>
        /// Returns normally only if the connection opens; any failure to open is thrown to the
        /// caller.
        /// </summary>
        private void ValidateConnectionString(string connectionString)
        {
                // The connection is opened and closed straight away, just to prove the settings
                // work.
                SqlConnection conn = new SqlConnection(connectionString);
                conn.Open();
                conn.Close();
        }

        /// <summary>
        /// Tests the connection described by the current, unsaved control values.
        /// </summary>
        private void OnTestSqlConnectionClick(object sender, System.EventArgs e)
        {
                // Check if we are allowed to do anything
                if (!this.EnsureModuleInstalled(ServerModuleType.SQLServer, ConfigurationStrings.SERVERCFG_MSG_OPTION_NEEDS_NESTED_PC_CLIENT, null))
                {
                        // Without the SQL Server module, the test is not attempted.
                        return;
                }

                try
                {
                        // DoEvents lets the wait dialog paint before the blocking Open call takes
                        // over the UI thread.
                        ShowWaitDialog(ConfigurationStrings.SERVERCFG_SQL_TESTING);
                        Application.DoEvents();

                        // Check the connection
                        ValidateConnectionString(this.BuildConnectionString(null));

                        // The wait dialog is hidden before the result box on both the success and
                        // failure paths, so it never stays open behind a message.
                        HideWaitDialog();
                        System.Windows.Forms.MessageBox.Show(ConfigurationStrings.SERVERCFG_MSG_SQL_TEST_OK, ConfigurationStrings.SERVERCFG_SQL_DLG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }

                catch (System.Exception error)
                {
                        HideWaitDialog();
                        System.Windows.Forms.MessageBox.Show(error.Message, ConfigurationStrings.SERVERCFG_SQL_DLG_TITLE, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
        }

        /// <summary>
        /// The string is built from the controls, not from RuntimeSettings, so tests use unsaved
        /// edits. A null timeout is passed through; OnAddQueryFilterClick passes 15.
        /// </summary>
        private string BuildConnectionString(int? connectionTimeout)
        {
                return DbSQLServerConnection.BuildConnectionString(sqlServerNameBox.Text, sqlDefaultInstanceOption.Checked ? String.Empty : sqlInstanceNameBox.Text, sqlUsernameBox.Text, SecureTextBox.GetSecureText(sqlPasswordBox.SecureText), sqlWindowsAuthentication.Checked, connectionTimeout);
        }

        private void OnInstanceNameTypeChanged(object sender, System.EventArgs e)
        {
                // The instance name box can be edited only when the named-instance option is
                // chosen.
                sqlInstanceNameBox.ReadOnly = sqlDefaultInstanceOption.Checked;

                // Activate our buttons
                UpdateSetupPanel();
        }

        private void OnLongQueryToggled(object sender, System.EventArgs e)
        {
                // Enable/disable long query execution time section
                bool enable = notifyLongQueryTime.Checked;
                // The time input and its priority are enabled together with the long query
                // checkbox.
                longQueryTimeInput.Enabled = enable;
                longQueryTimePriority.Enabled = enable;

                // Activate our buttons
                UpdateSetupPanel();
        }

        private void OnHighDatabaseSizeToggled(object sender, System.EventArgs e)
        {
                // Enable/disable db size section
                bool enable = notifyHighDatabaseSize.Checked;
                // The size input and its priority are enabled together with the database size
                // checkbox.
                highDatabaseSizeInput.Enabled = enable;
                highDatabaseSizePriority.Enabled = enable;

                // Activate our buttons
                UpdateSetupPanel();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Method LoadSqlQueryFilters ...
        /// </summary>
        private void LoadSqlQueryFilters()
        {
                // Get the list of query filters
                List<SqlServerQueryFilter> queryFilters = RuntimeSettings.SqlServerQueryFilters;
                // A null or empty stored list adds nothing. The list view is not cleared here.
                if (queryFilters == null || queryFilters.Count == 0)
                {
                        return;
                }

                // Prepare to load it all into the list
                foreach (SqlServerQueryFilter filter in queryFilters)
                {
                        // Filters whose DisplayName is already listed are skipped by
                        // AddQueryFilterItem.
                        AddQueryFilterItem(filter);
                }
        }

        /// <summary>
        /// Method GetSqlQueryFilters ...
        /// </summary>
        private List<SqlServerQueryFilter> GetSqlQueryFilters()
        {
                // Prepare the list
                List<SqlServerQueryFilter> queryFilters= new List<SqlServerQueryFilter>();

                // See if anything to do
                if (queryFilterList.Items.Count == 0)
                {
                        // An empty list view gives an empty list, never null.
                        return queryFilters;
                }

                // Loop over all items
                foreach (Object o in queryFilterList.Items)
                {
                        // Get the query filter
                        if (o != null)
                        {
                                // Items that are not ListViewItems, or whose Tag is not a
                                // SqlServerQueryFilter, are skipped instead of throwing.
                                ListViewItem item = o as ListViewItem;
                                if (item != null)
                                {
                                        if (item.Tag != null)
                                        {
                                                SqlServerQueryFilter filter = item.Tag as SqlServerQueryFilter;
                                                if (filter != null)
                                                {
                                                        // Add to our list
                                                        queryFilters.Add(filter);
                                                }
                                        }
                                }
                        }
                }

                // The filters are returned in list view order.
                return queryFilters;
        }

        /// <summary>
        /// Method OnQueryFilterChanged ...
        /// </summary>
        private void OnQueryFilterChanged(object sender, System.EventArgs e)
        {
                // Update our buttons
                UpdateQueryFilterButtons();
                // A change to the filter checkbox refreshes the filter buttons and flags the
                // settings as changed.
                UpdateSetupPanel();
        }

        /// <summary>
        /// Method UpdateQueryFilterButtons ...
        /// </summary>
        private void UpdateQueryFilterButtons()
        {
                // The add button and the list itself are enabled only while notifyQueryFilter is
                // checked.
                addQueryFilterButton.Enabled = queryFilterList.Enabled = notifyQueryFilter.Checked;
                // Edit needs exactly one selected filter.
                editQueryFilterButton.Enabled = queryFilterList.SelectedItems.Count == 1;
                // Remove needs one or more selected filters.
                removeQueryFilterButton.Enabled = queryFilterList.SelectedItems.Count >= 1;
        }

        /// <summary>
        /// Method OnQueryFilterSelectionChanged ...
        /// </summary>
        private void OnQueryFilterSelectionChanged(object sender, System.EventArgs e)
        {
                UpdateQueryFilterButtons();
        }

        /// <summary>
        /// Method OnQueryFilterActivated ...
        /// </summary>
        private void OnQueryFilterActivated(object sender, System.EventArgs e)
        {
                // Activating a filter, for example with a double click, opens it for editing like
                // the edit button does.
                EditSelectedSqlQuery();
        }

        /// <summary>
        /// Method OnAddQueryFilterClick ...
        /// </summary>
        private void OnAddQueryFilterClick(object sender, System.EventArgs e)
        {
                // Check if we are allowed to do anything
                if (!this.EnsureModuleInstalled(ServerModuleType.SQLServer, ConfigurationStrings.SERVERCFG_MSG_OPTION_NEEDS_NESTED_PC_CLIENT, null))
                {
                        // Without the SQL Server module, the dialog is not opened.
                        return;
                }

                // Building the connection and running the dialog are both inside this try block.
                // Errors are shown in a plain message box.
                try
                {
                        // Create our login object
                        DbSQLServerConnection connection = new DbSQLServerConnection(BuildConnectionString(15));

                        // Prepare the form
                        using QueryFilterDialog form = new QueryFilterDialog(GetSqlQueryFilters(), delegate(String connectionString, String queryString)
                        {
                                // The test delegate ignores its connectionString argument. It runs
                                // queryString through the connection built from the current
                                // controls with a timeout of 15.
                                return connection.TestConnectionString(queryString);
                        }, ShowWaitDialog, HideWaitDialog, null);
                        // Because of short-circuiting, AddQueryFilterItem runs only on OK. If it
                        // returns false for a duplicate name, the filter is silently dropped and
                        // the setup panel is not updated.
                        if (form.ShowDialog() == DialogResult.OK && AddQueryFilterItem(form.EditedFilter))
                        {
                                // Commit the changes
                                UpdateSetupPanel();
                        }
                }

                catch (System.Exception error)
                {
                        // This message box has no title or icon, unlike the other error messages.
                        System.Windows.Forms.MessageBox.Show(error.Message);
                }
        }

        /// <summary>
        /// Method AddQueryFilterItem ...
        /// </summary>
        private bool AddQueryFilterItem(SqlServerQueryFilter filter)
        {
                // Check if name exists
                foreach (Object o in queryFilterList.Items)
                {
                        // Get the query filter
                        if (o != null)
                        {
                                // The same defensive type checks as GetSqlQueryFilters skip items
                                // that are not query filters.
                                ListViewItem item = o as ListViewItem;
                                if (item != null)
                                {
                                        if (item.Tag != null)
                                        {
                                                SqlServerQueryFilter existingFilter = item.Tag as SqlServerQueryFilter;
                                                if (existingFilter != null)
                                                {
                                                        // Check if the name is the same
                                                        if (existingFilter.DisplayName == filter.DisplayName)
                                                        {
                                                                // Found existing item
                                                                return false;
                                                        }
                                                }
                                        }
                                }
                        }
                }

                // Add to our list
                ListViewItem listItem = queryFilterList.Items.Add(filter.DisplayName, 9);
                // The columns show the display name with image 9, then the query text.
                listItem.SubItems.Add(filter.Query);
                // The third column holds the number of conditions, as text.
                listItem.SubItems.Add(filter.Conditions.Count.ToString());
                // The Tag holds the filter object that GetSqlQueryFilters returns for saving.
                listItem.Tag = filter;

                // Success
                return true;
        }

        /// <summary>
        /// Method OnQueryFilterEditClick ...
        /// </summary>
        private void OnQueryFilterEditClick(object sender, System.EventArgs e)
        {
                // The edit button and list activation both go through EditSelectedSqlQuery.
                EditSelectedSqlQuery();
        }
        #endregion

}// end class
#endregion
