/*
 * Shows a countdown to a scheduled reboot and lets the user choose, through CallbackEvents, to
 * ignore it or postpone it by a snooze span. The settings passed in give the reboot time and the
 * time the prompt started. RefreshRichTxt fills the description, sizes the progress bar through
 * RebootValidation, rebuilds the snooze menu from SnoozeMenuItem.CreateOptions and starts a
 * one-second timer. Each tick drains the bar and hides snooze items longer than the time left, and
 * at zero raises a Queued action and closes the form. LockReboot pauses this cycle and
 * UnlockAndRefreshPrompt resumes it with new settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RalleZa.Types.RebootPrompt;
using ResourceLabel = RalleZa.Resources.Controls.Label;

namespace RalleZa.CommandTasks.Forms;

public partial class RebootPrompt : Form
{
    /// <summary>
    /// Native call used by the three description handlers so the read-only text box never shows a
    /// blinking text cursor.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool HideCaret(IntPtr hwnd);

    /// <summary>
    /// Keyed to this form's type; supplies the prompt, restart and snooze label strings and is
    /// handed to every SnoozeMenuItem.
    /// </summary>
    private readonly System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager(typeof(RebootPrompt));
    private readonly Timer _timerRefresh;

    /// <summary>
    /// Compared against DateTime.UtcNow, so it is treated as UTC. When null, the bar is hidden and
    /// every tick returns at once.
    /// </summary>
    private DateTime? _actualRebootTime;
    /// <summary>
    /// When null, RebootValidation measures the bar's span from the current time instead.
    /// </summary>
    private DateTime? _userPromptDisplayedUtc;
    /// <summary>
    /// Set only by the menu's ItemClicked handler, so it tracks the last clicked snooze item.
    /// </summary>
    private SnoozeMenuItem? _selectedItem;
    private bool _isRebootNowLockedByUpdateProcess = false;

    public RebootPrompt(RebootPromptSettings rebootPromptSettings)
    {
        InitializeComponent();

        Text = ResourceLabel.AnErrorOccured + " - " + GlobalBrandConfig.Instance.ProductName;
        TopMost = true;

        _actualRebootTime = rebootPromptSettings.RebootTime;
        _userPromptDisplayedUtc = rebootPromptSettings.PromptDisplayStartTime;

        _timerRefresh = new Timer();
        _timerRefresh.Interval = 1000;
        _timerRefresh.Tick += TimerRefreshTick;

        // Stopping and unhooking the timer on close keeps further ticks from running against a
        // closed form.
        FormClosed += (_, _) =>
        {
            _timerRefresh.Stop();
            _timerRefresh.Tick -= TimerRefreshTick;
            _timerRefresh.Dispose();
        };

        // The first fill waits for Load; RefreshRichTxt is also what starts the timer.
        Load += (_, _) => RefreshRichTxt();
        richTextBox_description.GotFocus += RichTextBoxGotFocus;
        richTextBox_description.MouseDown += RichTextBoxMouseDown;
        richTextBox_description.SelectionChanged += OnSelectionChanged;

        // Fires both for user clicks and for PerformClick from RefreshRichTxt and SelectItem. It
        // unchecks every item and then checks the clicked one, so at most one item stays checked,
        // which GetSelectedItem relies on.
        contextMenuStrip_snooze.ItemClicked += (_, e) =>
        {
            _selectedItem = (SnoozeMenuItem)e.ClickedItem;
            splitButton_moreTime.Text = _selectedItem.FormatSelectedLabel();

            foreach (var item in contextMenuStrip_snooze.Items)
            {
                ((ToolStripMenuItem)item).Checked = false;
            }

            _selectedItem.Checked = true;
        };
    }

    public bool IsRebootNowLockedByUpdateProcess => _isRebootNowLockedByUpdateProcess;

    private void SetIsRebootNowLockedByUpdateProcess(bool value)
    {
        _isRebootNowLockedByUpdateProcess = value;
    }

    /// <summary>
    /// With the timer stopped, no countdown runs and no automatic Queued action is raised until
    /// UnlockAndRefreshPrompt restarts the timer through RefreshRichTxt.
    /// </summary>
    public void LockReboot()
    {
        SetIsRebootNowLockedByUpdateProcess(true);
        richTextBox_description.Rtf = TextWrapper.WrapWithBrackets(_resourceManager.GetString("COMMAND_REBOOT_PROMPT_RESTARTING_MSG"));
        button_reboot.Enabled = false;
        _timerRefresh.Stop();
        progressBar_rebootIndication.Hide();
    }

    public void UnlockAndRefreshPrompt(RebootPromptSettings rebootPromptSettings)
    {
        // RefreshRichTxt starts the timer again once the new reboot time and start time are in
        // place.
        _timerRefresh.Stop();
        _actualRebootTime = rebootPromptSettings.RebootTime;
        _userPromptDisplayedUtc = rebootPromptSettings.PromptDisplayStartTime;
        richTextBox_description.Visible = true;
        RefreshRichTxt();
        SetIsRebootNowLockedByUpdateProcess(false);
        button_reboot.Enabled = true;
    }

    private void RefreshRichTxt()
    {
        if (_actualRebootTime != null)
        {
            // Must run first: it yields the remaining time that decides which snooze options are
            // built below.
            RebootValidation(out TimeSpan remainingTimeToReboot);

            var ActualRebootTime = _actualRebootTime.Value.ToLocalTime();

            var promptMessage = _resourceManager.GetString("COMMAND_REBOOT_PROMPT_MSG");
            var formattedPromptMessage = string.Format(
                promptMessage!,
                TextWrapper.WrapWithQuotes(ActualRebootTime.ToString("MM.dd.yyyy", CultureInfo.CurrentUICulture)),
                TextWrapper.WrapWithQuotes(ActualRebootTime.ToString("hh:mm:ss tt", CultureInfo.CurrentUICulture)));

            richTextBox_description.Rtf = TextWrapper.WrapWithBrackets(formattedPromptMessage);

            // Cleared because this method runs again on every unlock and would otherwise duplicate
            // the options.
            contextMenuStrip_snooze.Items.Clear();
            var availableRebootTimeMenuItems = SnoozeMenuItem.CreateOptions(remainingTimeToReboot, _resourceManager);
            // CreateOptions returns null when less than 30 minutes remain, and then no postpone
            // button is offered.
            if (availableRebootTimeMenuItems == null || !ListHelpers.HasItems(availableRebootTimeMenuItems))
            {
                HideSplitButton();
            }
            else
            {
                ShowSplitButton();

                var defaultSelectedItem = availableRebootTimeMenuItems.First();

                foreach (var rebootTimeMenuItem in availableRebootTimeMenuItems)
                {
                    contextMenuStrip_snooze.Items.Add(rebootTimeMenuItem);

                    // Keeps the smallest delay as the default. CreateOptions lists 30 minutes
                    // first, so with 3 hours left the default is the 30-minute item.
                    if (defaultSelectedItem.Delay() > rebootTimeMenuItem.Delay())
                    {
                        defaultSelectedItem = rebootTimeMenuItem;
                    }
                }

                // With a single option the dropdown is removed, and the button postpones by that
                // one span.
                if (availableRebootTimeMenuItems.Count <= 1)
                {
                    HideSnoozeControl();
                }

                contextMenuStrip_snooze.Refresh();
                // Raises ItemClicked, which checks this item and writes its label onto the split
                // button.
                defaultSelectedItem.PerformClick();
            }
        }
        else
        {
            progressBar_rebootIndication.Visible = false;
        }

        _timerRefresh.Start();
    }

    /// <summary>
    /// Returns the time left and sets the bar so each unit is one second. A reboot time already
    /// past counts as 15 minutes left; CreateOptions then returns null, since 15 is below 30, and
    /// the split button is hidden.
    /// </summary>
    private void RebootValidation(out TimeSpan remainingTimeToReboot)
    {
        remainingTimeToReboot = _actualRebootTime!.Value - DateTime.UtcNow;

        if (remainingTimeToReboot.TotalMilliseconds < 0)
        {
            remainingTimeToReboot = new TimeSpan(0, 15, 0);
        }

        var computedProcessDisplayInterval = _actualRebootTime.Value - (_userPromptDisplayedUtc ?? DateTime.UtcNow);

        // In seconds. Example: shown at 10:00 for a 10:30 reboot gives Maximum 1800, and at 10:10
        // Value is 1200. The designer's Step of -1 then drains one unit per one-second tick. The
        // bar spans at least the time left, which a past reboot time (15 minutes left, a span
        // that is short or below zero) or rounding would otherwise exceed.
        int remainingSeconds = Convert.ToInt32(remainingTimeToReboot.TotalSeconds);
        progressBar_rebootIndication.Maximum = Math.Max(Convert.ToInt32(computedProcessDisplayInterval.TotalSeconds), remainingSeconds);
        progressBar_rebootIndication.Value = remainingSeconds;

        // The bar only appears within the last 30 minutes; with 45 minutes left it stays hidden.
        if (remainingTimeToReboot > TimeSpan.FromMinutes(30))
        {
            progressBar_rebootIndication.Hide();
        }
        else
        {
            progressBar_rebootIndication.Show();
        }
    }

    private void TimerRefreshTick(object? sender, EventArgs e)
    {
        if (_actualRebootTime == null)
        {
            return;
        }

        var remainingTimeToReboot = _actualRebootTime.Value - DateTime.UtcNow;
        // Zero or below ends the countdown through HandleReboot.
        if (remainingTimeToReboot.TotalMilliseconds <= 0)
        {
            HandleReboot();
        }
        else
        {
            // Above 30 minutes the bar is hidden, and only when it is showing. Otherwise it is
            // shown and stepped once per tick, which with the designer's Step of -1 lowers the
            // value by one second.
            if (remainingTimeToReboot > TimeSpan.FromMinutes(30) && progressBar_rebootIndication.Visible)
            {
                progressBar_rebootIndication.Hide();
            }
            else if (remainingTimeToReboot <= TimeSpan.FromMinutes(30))
            {
                progressBar_rebootIndication.Show();
                progressBar_rebootIndication.PerformStep();
            }

            // Recomputed each tick, so snooze choices shrink as the reboot nears.
            HandleSnooze(remainingTimeToReboot);
        }
    }

    private void HandleReboot()
    {
        // After the first call stops the timer, Enabled is false, so a second call returns without
        // raising Queued again.
        if (!_timerRefresh.Enabled)
        {
            return;
        }

        CallbackEvents.RaiseRebootPrompt(
            new RebootPromptSelectedAction
            {
                Action = RebootPromptSelectedActionType.Queued
            });

        _timerRefresh.Stop();
        this.Close();
    }

    /// <summary>
    /// Wired to button_reboot in the designer.
    /// </summary>
    private void SkipClicked(object? sender, EventArgs e)
    {
        CallbackEvents.RaiseRebootPrompt(
            new RebootPromptSelectedAction
            {
                Action = RebootPromptSelectedActionType.Ignored
            });

        this.Close();
    }

    /// <summary>
    /// Wired to the split button's main click. It does nothing while no item is checked; otherwise
    /// it raises Postponed with the chosen delay.
    /// </summary>
    private void OkClicked(object? sender, EventArgs e)
    {
        var selectedItem = GetSelectedItem();
        if (selectedItem == null)
        {
            return;
        }

        var selectedAction = new RebootPromptSelectedAction
        {
            Action = RebootPromptSelectedActionType.Postponed,
            TimeToSnooze = _selectedItem!.Delay()
        };

        CallbackEvents.RaiseRebootPrompt(selectedAction);

        Close();
    }

    /// <summary>
    /// The parameter is the time left. Items longer than it are disabled and hidden. If the checked
    /// one goes, another is picked. Example: with 50 minutes left the 1-hour item drops out, only
    /// 30 minutes remains, so the dropdown is removed.
    /// </summary>
    private void HandleSnooze(TimeSpan currentRebootDateTime)
    {
        var switchDueToTime = false;
        var remainingItems = 0;

        foreach (var item in contextMenuStrip_snooze.Items)
        {
            var menuItem = (SnoozeMenuItem)item;
            if (menuItem.Delay() > currentRebootDateTime)
            {
                menuItem.Enabled = false;
                menuItem.Visible = false;
                if (menuItem.Checked)
                {
                    menuItem.Checked = false;
                    switchDueToTime = true;
                }
            }
            else
            {
                remainingItems++;
            }
        }

        if (switchDueToTime && remainingItems > 0)
        {
            SelectItem();
        }

        if (remainingItems == 1)
        {
            HideSnoozeControl();
        }
        else if (remainingItems == 0)
        {
            HideSplitButton();
        }
    }

    /// <summary>
    /// Picks the enabled item with the largest delay that still fits, unlike RefreshRichTxt, whose
    /// default is the smallest.
    /// </summary>
    private void SelectItem()
    {
        SnoozeMenuItem? selectedItem = null;
        foreach (var item in contextMenuStrip_snooze.Items)
        {
            var menuItem = (SnoozeMenuItem)item;
            if (!menuItem.Enabled)
            {
                continue;
            }

            if (selectedItem == null || menuItem.Delay() > selectedItem.Delay())
            {
                selectedItem = menuItem;
            }
        }

        selectedItem?.PerformClick();
    }

    /// <summary>
    /// The split button stays usable and postpones by the item already selected.
    /// </summary>
    private void HideSnoozeControl()
    {
        contextMenuStrip_snooze.Visible = false;
        splitButton_moreTime.Menu = null;
    }

    /// <summary>
    /// Used when no snooze span fits in the time left.
    /// </summary>
    private void HideSplitButton()
    {
        splitButton_moreTime.Enabled = false;
        splitButton_moreTime.Visible = false;
    }

    private void ShowSplitButton()
    {
        splitButton_moreTime.Enabled = true;
        splitButton_moreTime.Visible = true;
    }

    /// <summary>
    /// Returns the first checked item, or null when none is checked.
    /// </summary>
    private SnoozeMenuItem? GetSelectedItem()
    {
        foreach (var item in contextMenuStrip_snooze.Items)
        {
            var menuItem = (SnoozeMenuItem)item;
            if (menuItem.Checked)
            {
                return menuItem;
            }
        }

        return null;
    }

    private void RichTextBoxGotFocus(object? sender, EventArgs e)
    {
        HideCaret(richTextBox_description.Handle);
    }

    private void RichTextBoxMouseDown(object? sender, MouseEventArgs e)
    {
        // Clearing the selection length keeps the description from being highlighted by a click or
        // drag.
        richTextBox_description.SelectionLength = 0;
        HideCaret(richTextBox_description.Handle);
    }

    private void OnSelectionChanged(object? sender, EventArgs e)
    {
        richTextBox_description.SelectionLength = 0;
        HideCaret(richTextBox_description.Handle);
    }

    /// <summary>
    /// A menu entry holding one fixed postpone span; its label is derived from that span each time
    /// Text is read.
    /// </summary>
    private sealed class SnoozeMenuItem : ToolStripMenuItem
    {
        private readonly System.Resources.ResourceManager _resourceManager;
        private readonly TimeSpan _rebootSpan;

        public SnoozeMenuItem(TimeSpan rebootSpan, System.Resources.ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
            _rebootSpan = rebootSpan;
        }

        public override string Text
        {
            get
            {
                // Under one hour the minutes component is shown, for example 30. Exactly one hour
                // uses the singular key, and longer spans use the plural key with TotalHours, for
                // example 4.
                if (Delay().TotalHours < 1)
                {
                    var text = _resourceManager.GetString("COMMAND_REBOOT_PROMPT_N_MINUTES");

                    return string.Format(text!, Delay().Minutes);
                }

                var text2 = _resourceManager.GetString(Delay().TotalHours > 1
                    ? "COMMAND_REBOOT_PROMPT_N_HOURS"
                    : "COMMAND_REBOOT_PROMPT_N_HOUR");
                return string.Format(text2!, Delay().TotalHours);
            }
        }

        public string FormatSelectedLabel()
        {
            // Creates its own resource manager for the form's type rather than using the field.
            var resourceManager = new System.Resources.ResourceManager(typeof(RebootPrompt));
            var splitButtonText = resourceManager.GetString("COMMAND_REBOOT_PROMPT_SELECTED_SNOOZE_FORMAT");

            return string.Format(splitButtonText!, Text);
        }

        public TimeSpan Delay()
        {
            return _rebootSpan;
        }

        /// <summary>
        /// Returns null when less than 30 minutes remain. Up to one day, it lists 30 minutes and
        /// then each whole hour from 1 to 8 that fits; with 3 h 20 min left that gives 30 min, 1, 2
        /// and 3 hours. Beyond a day it always lists 30 minutes and 1, 4, 12 and 24 hours.
        /// </summary>
        public static List<SnoozeMenuItem>? CreateOptions(TimeSpan timeToReboot, System.Resources.ResourceManager resourceManager)
        {
            List<SnoozeMenuItem> list = new List<SnoozeMenuItem>();
            var initialSnooze = TimeSpan.FromMinutes(30.0);
            var isMoreThanOneDay = timeToReboot > TimeSpan.FromDays(1);

            if (initialSnooze > timeToReboot)
            {
                return null;
            }

            list.Add(new SnoozeMenuItem(initialSnooze, resourceManager));

            if (!isMoreThanOneDay)
            {
                for (var i = 1; i <= 8; i++)
                {
                    var hourSpan = TimeSpan.FromHours(i);
                    if (hourSpan > timeToReboot)
                    {
                        break;
                    }

                    list.Add(new SnoozeMenuItem(hourSpan, resourceManager));
                }
            }
            else
            {
                list.Add(new SnoozeMenuItem(TimeSpan.FromHours(1),resourceManager));
                list.Add(new SnoozeMenuItem(TimeSpan.FromHours(4), resourceManager));
                list.Add(new SnoozeMenuItem(TimeSpan.FromHours(12), resourceManager));
                list.Add(new SnoozeMenuItem(TimeSpan.FromHours(24), resourceManager));
            }

            return list;
        }
    }
}
