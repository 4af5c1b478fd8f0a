/*
 * Hosts the agent's notification-area icon on a hidden, borderless form, along with its context
 * menu, a chat window, a support request dialog and a reboot prompt. SetTrayVisible, ShowMessage,
 * RefreshTrayIcon and ShowRebootPrompt move themselves onto the form's UI thread with BeginInvoke,
 * so calling threads don't wait. The menu is rebuilt from SystemTrayMenuSettings plus the entries
 * AppSettings reads from the registry, and the icon and tooltip follow AppSettings' custom icon
 * and label values. Text submitted in the chat window is forwarded to handlers registered with
 * AddActionListener. Each child form field is cleared in its close handler, so the next request
 * creates a fresh form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RalleZa;
using RalleZa.CommandHandlers.Management.OperatingSystem.Session;
using RalleZa.CommandHandlers.Communication;
using RalleZa.CommandTasks.Forms;
using RalleZa.Types;
using RalleZa.Types.RebootPrompt;
using ELLEDEX.Framework.Utils.UI;

public sealed class TrayIconForm : Form
{
    /// <summary>
    /// The three child forms below are created on demand and reset to null by their FormClosed
    /// handlers.
    /// </summary>
    SupportRequestForm _NotificationFormWrapper = null;
    ChatForm _SettingsForm = null;
    RebootPrompt _OS_RebootPrompt = null;

    /// <summary>
    /// Multicast list of chat-submit listeners, changed only through the compare-and-swap loops in
    /// AddActionListener and RemoveActionListener.
    /// </summary>
    private ChatForm.SubmitHandler _OS_NotificationFormResponseChanged;

    private System.ComponentModel.IContainer components = null;
    private NotifyIcon _OS_trayIcon;
    private ContextMenuStrip _OS_MenuStrip;
    private ToolStripMenuItem _Menu_MakeRequest;
    private ToolStripSeparator _Menu_Separator;
    private ToolStripMenuItem _Menu_About;
    private ToolStripMenuItem _Menu_RemoteControlDisable;
    private ToolStripMenuItem _Menu_RemoteControlEnable;

    private delegate void RebootPromptUpdater(RebootPromptSettings w);
    private delegate void VisibilityCallback(bool value);
    private delegate void IconRefreshCallback(bool make_visible);
    private delegate void MessageCallback(string title, string message);

    /// <summary>
    /// The form is hidden before its components are built, so only the tray icon is ever shown.
    /// When a custom icon is enabled but cannot be loaded, the built-in tray icon is used instead.
    /// </summary>
    public TrayIconForm()
    {
        Visible = false;
        SetVisibleCore(false);
        InitializeComponent();
        Text = GlobalBrandConfig.Instance.ProductName + "_Tray_App";
        _OS_trayIcon.BalloonTipTitle = GlobalBrandConfig.Instance.ProductName + Environment.NewLine + Environment.MachineName;
        _Menu_About.Text = Resources.Menu_MakeRequest + GlobalBrandConfig.Instance.ProductName;

        WindowState = FormWindowState.Minimized;
        ShowInTaskbar = false;
        ShowIcon = false;
        try
        {
            _OS_trayIcon.Icon = AppSettings.IsCustomIconEnabled() ? new System.Drawing.Icon(AppSettings.GetIconPath()) : Resources2.GetTrayIcon();
        }
        catch
        {
            _OS_trayIcon.Icon = Resources2.GetTrayIcon();

        }
        // Passing null leaves out the remote control and support request items, so the first menu
        // holds the registry entries and About only.
        RebuildTrayMenu(null);
        SetTrayVisible(false);
    }

    /// <summary>
    /// Reads the current list, combines the handler into it, and swaps the result in only if no
    /// other thread changed the field meanwhile; otherwise it retries with the newer list. This
    /// way, concurrent adds are not lost.
    /// </summary>
    public void AddActionListener(ChatForm.SubmitHandler handler)
    {
        ChatForm.SubmitHandler tempEvent = _OS_NotificationFormResponseChanged;
        ChatForm.SubmitHandler prevEvent;
        do
        {
            prevEvent = tempEvent;
            ChatForm.SubmitHandler newEvent = (ChatForm.SubmitHandler)Delegate.Combine(prevEvent, handler);
            tempEvent = Interlocked.CompareExchange(ref _OS_NotificationFormResponseChanged, newEvent, prevEvent);
        } while ((object)tempEvent != (object)prevEvent);
    }

    /// <summary>
    /// The same compare-and-swap loop as AddActionListener, with Delegate.Remove in place of
    /// Combine.
    /// </summary>
    public void RemoveActionListener(ChatForm.SubmitHandler handler)
    {
        ChatForm.SubmitHandler tempEvent = _OS_NotificationFormResponseChanged;
        ChatForm.SubmitHandler prevEvent;
        do
        {
            prevEvent = tempEvent;
            ChatForm.SubmitHandler newEvent = (ChatForm.SubmitHandler)Delegate.Remove(prevEvent, handler);
            tempEvent = Interlocked.CompareExchange(ref _OS_NotificationFormResponseChanged, newEvent, prevEvent);
        } while ((object)tempEvent != (object)prevEvent);
    }

    internal bool IsIconVisible()
    {
        if (!InvokeRequired)
        {
            return _OS_trayIcon.Visible;
        }
        bool visible = false;
        // Invoke blocks until the UI thread has read the flag, so the returned value is the real
        // one.
        Invoke(new Action(() =>
            {
                visible = _OS_trayIcon.Visible;
            }
        ));// blocks
        return visible;
    }

    internal void SetTrayVisible(bool make_visible)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new IconRefreshCallback(SetTrayVisible), make_visible);
        }
        else
        {
            // The visibility change and icon refresh are tried up to three times, with 100 ms
            // pauses, before the call gives up silently.
            int retries = 3;
            while (retries > 0)
            {
                try
                {
                    _OS_trayIcon.Visible = make_visible;
                    RefreshTrayIcon(AppSettings.IsCustomIconEnabled());
                    retries = 0;
                }
                catch
                {
                    retries--;
                    Thread.Sleep(100);
                }
            }
        }
    }

    internal void ShowMessage(string title, string message)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new MessageCallback(ShowMessage), title, message);
            return;
        }
        // The chat form is created once and reused, so later messages are appended to the same
        // window until the user closes it.
        if (_SettingsForm == null)
        {
            _SettingsForm = new ChatForm();
            _SettingsForm.FormClosed += new FormClosedEventHandler(OS_SettingsForm_Close);
            _SettingsForm.AddSubmitListener(new ChatForm.SubmitHandler(OS_ChatSubmitted));
        }
        _SettingsForm.AppendMessage(title, message);
        _SettingsForm.Show();
        // TopMost is set only around BringToFront, Focus and the flash, then cleared, so the
        // window comes forward without staying above other windows.
        _SettingsForm.TopMost = true;
        _SettingsForm.BringToFront();
        _SettingsForm.Focus();
        OS_ShowNotificationForm();
        _SettingsForm.TopMost = false;
    }

    internal void RefreshTrayIcon(bool enabled)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new VisibilityCallback(RefreshTrayIcon), enabled);
            return;
        }
        int retries = 3;
        while (retries > 0)
        {
            try
            {
                // The icon is hidden while it is replaced and then restored to its earlier
                // visibility. A custom icon that fails to load falls back to the built-in one.
                bool visible = IsIconVisible();
                _OS_trayIcon.Visible = false;
                try
                {
                    _OS_trayIcon.Icon = AppSettings.IsCustomIconEnabled() ? new System.Drawing.Icon(AppSettings.GetIconPath()) : Resources2.GetTrayIcon();
                }
                catch
                {
                    _OS_trayIcon.Icon = Resources2.GetTrayIcon();
                }
                _OS_trayIcon.Visible = visible;
                retries = 0;
            }
            catch
            {
                retries--;
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>
    /// Builds the menu in this order: the remote control toggle (the Enable item when control is
    /// disabled, otherwise Disable), the support request item, one item per registry entry, a
    /// separator, and About. Example: with the toggle and support allowed, control disabled and two
    /// entries, the menu is Enable, Make request, entry 1, entry 2, separator, About.
    /// </summary>
    internal void RebuildTrayMenu(SystemTrayMenuSettings si)
    {
        List<TrayIconEntry> tray_icons = AppSettings.GetTrayIconEntries();                                              // Read in the task tray entries to be made

        ToolStripItemCollection menu_items = _OS_MenuStrip.Items;
        _OS_MenuStrip.Items.Clear();                                                                                    // Remove any existing menu items
        foreach (var item in menu_items)
        {
            ToolStripMenuItem menu_item = item as ToolStripMenuItem;
            if (menu_item != null && menu_item.Tag != null)
            {
                menu_item.Dispose();                                                                                     // Remove any existing user items
            }
        }
        if (si != null)
        {
            if (si.RemoteControlAllowDisable)
            {
                _OS_MenuStrip.Items.Add(si.RemoteControlDisabled ? _Menu_RemoteControlEnable : _Menu_RemoteControlDisable);
            }
            if (si.UserSupportRequestEnabled)                                                                             // Create the support request menu when it's allowed to be used
            {
                _OS_MenuStrip.Items.Add(_Menu_MakeRequest);                                                                 // Add tray icon menu options
            }
        }

        foreach (TrayIconEntry tray_icon in tray_icons)
        {
            ToolStripMenuItem menu_item = new ToolStripMenuItem(tray_icon.Label);
            // Only URL entries with a value get a click handler, and only absolute http or https
            // links are opened. Any other entry is an item that does nothing when clicked.
            if (tray_icon.EntryType == TrayIconEntryType.URL)
            {
                if (!string.IsNullOrWhiteSpace(tray_icon.Value))
                {
                    menu_item.Click += new EventHandler(
                        delegate (object o, EventArgs e)                                                                    // Open web pages when user clicks the link
                        {
                            try
                            {
                                if (Uri.TryCreate(tray_icon.Value, UriKind.Absolute, out Uri uri))
                                {
                                    if ((uri.Scheme == Uri.UriSchemeHttp) || (uri.Scheme == Uri.UriSchemeHttps))
                                    {
                                        // The link is opened by passing it to explorer, and any
                                        // exception is swallowed so a bad link cannot break the
                                        // tray.
                                        System.Diagnostics.Process.Start("explorer", uri.AbsoluteUri);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        });
                }
            }
            _OS_MenuStrip.Items.Add(menu_item);
        }

        // The separator is added only when items precede it, so About never sits under a bare
        // separator.
        if (_OS_MenuStrip.Items.Count > 0)
        {
            _OS_MenuStrip.Items.Add(_Menu_Separator);
        }
        _OS_MenuStrip.Items.Add(_Menu_About);
    }

    private void OS_ChatSubmitted(string text)
    {
        // Forwards the chat text to every registered listener; nothing happens when none are
        // registered.
        _OS_NotificationFormResponseChanged?.Invoke(text);
    }

    internal void RefreshMessage()
    {
        if (_SettingsForm != null)
        {
            // Does nothing when the chat window is closed.
            _SettingsForm.SetAwaitingReply();
        }
    }

    internal void ShowRebootPrompt(RebootPromptSettings w)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new RebootPromptUpdater(ShowRebootPrompt), w);
        }
        else
        {
            // Switches this thread to the logged-on user's culture first, so the prompt is built
            // with that user's language.
            OS_SetCulture();
            switch (w.Visibility)
            {
                case RebootPromptVisibility.LimitedReboot:
                {
                    // A new prompt is made when none exists or the old one was disposed. An
                    // existing prompt is refreshed with the new settings only while it is locked
                    // by the update process or visible.
                    if (_OS_RebootPrompt == null || _OS_RebootPrompt.IsDisposed)
                    {
                        _OS_RebootPrompt = new RebootPrompt(w);
                        _OS_RebootPrompt.FormClosed += new FormClosedEventHandler(OS_RebootPrompt_Close);
                    }
                    else if (_OS_RebootPrompt.IsRebootNowLockedByUpdateProcess || _OS_RebootPrompt.Visible)
                    {
                        _OS_RebootPrompt.UnlockAndRefreshPrompt(w);
                    }
                    _OS_RebootPrompt.Show();
                    _OS_RebootPrompt.BringToFront();
                    _OS_RebootPrompt.Focus();
                    break;
                }
                case RebootPromptVisibility.InformationalOnly:
                    {
                        if (_OS_RebootPrompt != null && !_OS_RebootPrompt.IsDisposed)
                        {
                            // Informational mode only locks an existing prompt and never creates
                            // one.
                            _OS_RebootPrompt.LockReboot();
                        }
                        break;
                    }
                default:
                    // Any other visibility closes an open prompt, and its close handler then
                    // disposes it and clears the field.
                    if (_OS_RebootPrompt != null)
                    {
                        _OS_RebootPrompt.Close();
                        break;
                    }
                    break;
            }
        }
    }

    private static void OS_SetCulture()
    {
        UserSessionDetails sid = UserSessionManager.GetLoggedOnUserSessionDetails();
        // If no culture is found for the user, the thread keeps its current culture.
        CultureInfo cultureInfo = UserSessionManager.GetUserDefaultCulture(sid?.Domain + "\\" + sid?.UserName);
        if (cultureInfo != null)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
            System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }
    }

    private void OS_OpenSettings(object o, System.Windows.Forms.MouseEventArgs e)
    {
        // The About text is refreshed on every mouse-up, before the button check. It uses the
        // custom label only when the label flag is set and the label is non-blank.
        string OrgName = AppSettings.HasCustomLabel() ? AppSettings.GetCustomLabel() : null;
        _Menu_About.Text = string.IsNullOrWhiteSpace(OrgName) ? Resources.Menu_MakeRequest + GlobalBrandConfig.Instance.ProductName : Resources.Menu_MakeRequest + OrgName;

        if (e.Button != MouseButtons.Left)
        {
            return;
        }
        try
        {
            // Calls NotifyIcon's non-public ShowContextMenu through reflection so a left click
            // also opens the menu. If the method is not found, nothing happens.
            MethodInfo dynMethod = typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.NonPublic |
            BindingFlags.Instance);
            dynMethod?.Invoke(_OS_trayIcon, null);                                                              // Show the context menu
        }
        catch
        { }
    }

    private void OS_NotificationForm_Close(object o, FormClosedEventArgs e)
    {
        // Detaches, disposes and clears the form, so the next Make request click creates a new
        // one.
        _NotificationFormWrapper.FormClosed -= new FormClosedEventHandler(OS_NotificationForm_Close);           // Disconnect the form close event
        _NotificationFormWrapper.Dispose();
        _NotificationFormWrapper = null;
    }

    private void OS_About(object o, EventArgs e)
    {
        new AboutForm().ShowDialog();
    }

    private void Agent_RemoteControlDisable(object o, EventArgs e)
    {
        // Disable raises the state callback with true, and Enable (below) raises it with false.
        CallbackEvents.RaiseState(true);
    }

    private void Agent_RemoteControlEnable(object o, EventArgs e)
    {
        CallbackEvents.RaiseState(false);
    }

    private void OS_RebootPrompt_Close(object o, FormClosedEventArgs e)
    {
        _OS_RebootPrompt.FormClosed -= new FormClosedEventHandler(OS_RebootPrompt_Close);                 // Disconnect the form close event
        _OS_RebootPrompt.Dispose();
        _OS_RebootPrompt = null;
    }

    /// <summary>
    /// Runs on every mouse move over the icon. The custom label replaces the default text only when
    /// the label flag is set, and the machine name is always on the second line.
    /// </summary>
    private void OS_UpdateToolTip(object o, MouseEventArgs e)
    {
        _OS_trayIcon.Text = Resources.TrayIconText1 + Environment.NewLine + Environment.MachineName;
        if (AppSettings.HasCustomLabel())
        {
            _OS_trayIcon.Text = AppSettings.GetCustomLabel() + Environment.NewLine + Environment.MachineName;
        }
    }

    /// <summary>
    /// Shows the countdown dialog on the input desktop from a new thread. A Yes result runs
    /// RequestSupportAction, and any other result runs CancelSupportAction, each on its own thread
    /// so the dialog thread is not held.
    /// </summary>
    internal void RunOnInputDesktop(string message, bool report_enabled, Action RequestSupportAction, Action CancelSupportAction)
    {
        UserSessionManager.InvokeOnInputDesktopWithNewThread(() =>
        {

            DialogResult result = new CountdownDialog(message, report_enabled).ShowDialog();

            if (result == DialogResult.Yes)
            {
                new Thread(() => RequestSupportAction()).Start();
            }
            else
            {
                new Thread(() => CancelSupportAction()).Start();
            }
        }
        );
    }

    private void OS_ShowNotificationForm()
    {
        try
        {
            FlashWindow.Flash(_SettingsForm);
        }
        catch
        { }
    }

    private void OS_SystemTrayIcon_FormClosed(object o, FormClosedEventArgs e)
    {
        // Hides the tray icon when the hidden host form closes.
        _OS_trayIcon.Visible = false;
    }

    private void OS_SettingsForm_Close(object o, FormClosedEventArgs e)
    {
        _SettingsForm.FormClosed -= new FormClosedEventHandler(OS_SettingsForm_Close);                    // Disconnect the form close event
        // A new delegate for the same method and target is equal to the one added in ShowMessage,
        // so this removes that listener.
        _SettingsForm.RemoveSubmitListener(new ChatForm.SubmitHandler(OS_ChatSubmitted));
        _SettingsForm.Visible = false;
        _SettingsForm.Dispose();
        _SettingsForm = null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // components owns the NotifyIcon and the context menu strip, so disposing it also
            // removes those.
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The first menu holds every item; RebuildTrayMenu then replaces the set. The Make request
    /// handler opens the support form as a modal dialog and brings an existing one to the front
    /// instead of opening another.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrayIconForm));
        this._OS_trayIcon = new NotifyIcon(this.components);
        this._OS_MenuStrip = new ContextMenuStrip(this.components);
        this._Menu_MakeRequest = new ToolStripMenuItem();
        this._Menu_Separator = new ToolStripSeparator();
        this._Menu_About = new ToolStripMenuItem();
        this._Menu_RemoteControlEnable = new ToolStripMenuItem();
        this._Menu_RemoteControlDisable = new ToolStripMenuItem();
        this._OS_MenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // _OS_trayIcon
        // 
        this._OS_trayIcon.ContextMenuStrip = this._OS_MenuStrip;
        this._OS_trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("_OS_trayIcon.Icon")));
        this._OS_trayIcon.Text = Resources.TrayIconText1;
        this._OS_trayIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OS_UpdateToolTip);
        this._OS_trayIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OS_OpenSettings);
        // 
        // _OS_MenuStrip
        // 
        this._OS_MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this._Menu_MakeRequest,
        this._Menu_RemoteControlDisable,
        this._Menu_RemoteControlEnable,
        this._Menu_Separator,
        this._Menu_About});
        this._OS_MenuStrip.Name = "_OS_menuStrip";
        this._OS_MenuStrip.RenderMode = ToolStripRenderMode.System;
        this._OS_MenuStrip.Size = new System.Drawing.Size(200, 98);
        // 
        // _Menu_MakeRequest
        // 
        this._Menu_MakeRequest.Name = "_Menu_MakeRequest";
        this._Menu_MakeRequest.Size = new System.Drawing.Size(199, 22);
        this._Menu_MakeRequest.Text = Resources.Menu_MakeRequest;
        this._Menu_MakeRequest.Click += new EventHandler(
            delegate (object o, EventArgs e)
            {
                if (_NotificationFormWrapper == null)
                {
                    _NotificationFormWrapper = new SupportRequestForm();                            // Create a new form
                    _NotificationFormWrapper.FormClosed += new FormClosedEventHandler(OS_NotificationForm_Close);// Set the form close event
                    _NotificationFormWrapper.ShowDialog();
                }
                else
                {
                    _NotificationFormWrapper.BringToFront();
                }
            });
        // 
        // _Menu_Separator
        // 
        this._Menu_Separator.Name = "_Menu_Separator";
        this._Menu_Separator.Size = new System.Drawing.Size(196, 6);
        // 
        // _Menu_About
        // 
        this._Menu_About.Name = "_Menu_About";
        this._Menu_About.Size = new System.Drawing.Size(199, 22);
        this._Menu_About.Click += new System.EventHandler(this.OS_About);
        // 
        // _Menu_RemoteControlEnable
        // 
        this._Menu_RemoteControlEnable.Name = "_Menu_RemoteControlEnable";
        this._Menu_RemoteControlEnable.Size = new System.Drawing.Size(199, 22);
        this._Menu_RemoteControlEnable.Text = Resources.Menu_RemoteControlEnable;
        this._Menu_RemoteControlEnable.Click += new System.EventHandler(this.Agent_RemoteControlEnable);
        // 
        // _Menu_RemoteControlDisable
        // 
        this._Menu_RemoteControlDisable.Name = "_Menu_RemoteControlDisable";
        this._Menu_RemoteControlDisable.Size = new System.Drawing.Size(199, 22);
        this._Menu_RemoteControlDisable.Text = Resources.Menu_RemoteControlDisable;
        this._Menu_RemoteControlDisable.Click += new System.EventHandler(this.Agent_RemoteControlDisable);
        // 
        // TrayIconForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(120, 23);
        this.ControlBox = false;
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SystemTrayIcon";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "PC Monitor";
        this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OS_SystemTrayIcon_FormClosed);
        this._OS_MenuStrip.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
