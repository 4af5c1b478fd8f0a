/*
 * Lists the mobile devices that the monitor service reports and lets the user allow or disallow,
 * remove, edit or create device access. Each service call builds a new MonitorClient from the six
 * connection values kept by the constructor and disposes it after that one call. Every device row
 * keeps its MobileDevice in Tag, and UpdateButtons and the action handlers read the selected row's
 * Tag. The list loads on Shown and on Refresh View, and UpdateButtons runs after each load,
 * selection change and successful toggle or removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ELLEDEX.Framework.Utils.Net;
using System.Security;
using RalleZa.Types;
using ELLEDEX.Framework.Utils.UI;
using System.Web;
using System.Threading;
using System.Security.Cryptography;


public sealed partial class MobileDeviceForm : Form
{
    /// <summary>
    /// Connection values kept for building a new client on every call; they are also passed on
    /// unchanged to MobileDeviceAccessForm.
    /// </summary>
    private string _login;
    private SecureString _password;
    private bool _loginOption;
    private ProxySettings _proxySettings;
    private bool _connectOption;
    private string _connectInfo;
    private ListViewAutoSize _listViewAutoSize = new ListViewAutoSize();

    public MobileDeviceForm(string login, SecureString password, bool loginOption, ProxySettings proxySettings, bool connectOption, string connectInfo)
    {
        _login = login;
        _password = password;
        _loginOption = loginOption;
        _proxySettings = proxySettings;
        _connectOption = connectOption;
        _connectInfo = connectInfo;

        // Must run before the list view is registered and before UpdateButtons, because both use
        // controls that InitializeComponent creates.
        InitializeComponent();

        _listViewAutoSize.Add(DevicesListView);

        // With nothing selected yet, this disables the three selection buttons and sets the toggle
        // text to "Disallow Mobile Device".
        UpdateButtons();
    }

    private void MobileDeviceForm_Shown(object sender, EventArgs e)
    {
        // Loading here rather than in the constructor lets the form appear, with its wait row,
        // before the blocking service call.
        LoadDevices();
    }

    private void LoadDevices()
    {
        // The whole form is disabled while the call runs on the UI thread; DoEvents below lets the
        // placeholder row paint before the call blocks.
        Enabled = false;
        DevicesListView.Items.Clear();
        DevicesListView.Items.Add("Please wait, fetching entities from Amazon SNS service..");

        System.Windows.Forms.Application.DoEvents();

        try
        {
            MobileDevice[] devices;

            // The client lives only for this fetch; the list is filled after it has been disposed.
            using (MonitorClient client = MonitorClient.CreateClient(_login, _password, _loginOption, _proxySettings, _connectOption, _connectInfo))
            {
                devices = client.GetMobileDevices();
            }

            // Removes the placeholder row; a null result leaves the list empty.
            DevicesListView.Items.Clear();

            if (devices != null)
            {
                foreach (MobileDevice device in devices)
                {
                    AddDeviceItem(device, "SNS");
                }
            }

        }
        catch (Exception ex)
        {
            // Errors are shown and not rethrown, so the form is always re-enabled below.
            System.Windows.Forms.MessageBox.Show(ex.Message, "Mobile Devices", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }

        Enabled = true;
        UpdateButtons();
    }

    private void AddDeviceItem(MobileDevice device, string source)
    {
        // Values arrive HTML-encoded and are decoded for display, e.g. "A &amp; B" becomes "A &
        // B".
        string name = HttpUtility.HtmlDecode(device.Name);
        string description = HttpUtility.HtmlDecode(device.Description);
        string identifier = HttpUtility.HtmlDecode(device.Identifier);

        ListViewItem item = DevicesListView.Items.Add(name, 0);
        // Sub-item order matters: 1 is description and identifier joined by " / ", 2 the date, 3
        // the push-token flag and 4 the active flag; ToggleAccessButton_Click rewrites 3 and 4 by
        // index.
        item.SubItems.Add(description + " / " + identifier);
        if (device.DateAdded != null)
        {
            item.SubItems.Add(device.DateAdded.Value.ToShortDateString() + " " + device.DateAdded.Value.ToShortTimeString());
        }
        else
        {
            item.SubItems.Add("N/A");
        }

        // "Yes" only when the token is non-blank and the device is active; a token of "   " or an
        // inactive device gives "No".
        item.SubItems.Add(((device.DevicePushToken != null) && (device.DevicePushToken.Trim().Length > 0) && (device.Active) ? "Yes" : "No" ));
        item.SubItems.Add((device.Active ? "Yes" : "No"));

        if (!device.Active)
        {
            item.ForeColor = System.Drawing.Color.DarkRed;
        }
        else
        {
            item.ForeColor = System.Drawing.SystemColors.WindowText;
        }

        // Later handlers cast this Tag back to MobileDevice.
        item.Tag = device;
    }

    private void RefreshViewButton_Click(object sender, EventArgs e)
    {
        LoadDevices();
    }

    private void DevicesListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateButtons();
    }

    private void UpdateButtons()
    {
        // All three buttons need exactly one selected row; the designer sets MultiSelect to false.
        ToggleAccessButton.Enabled = RemoveDeviceButton.Enabled = EditAccessButton.Enabled = DevicesListView.SelectedItems.Count == 1;

        bool allow = false;

        if (DevicesListView.SelectedItems.Count == 1)
        {
            MobileDevice device = (MobileDevice)DevicesListView.SelectedItems[0].Tag;

            // An inactive device gets "Allow", an active one "Disallow", so the label offers the
            // opposite of the current state.
            allow = !device.Active;
        }


        ToggleAccessButton.Text = (allow ? "Allow" : "Disallow") + " Mobile Device";
    }

    private void ToggleAccessButton_Click(object sender, EventArgs e)
    {
        if (DevicesListView.SelectedItems.Count != 1)
        {
            return;
        }

        ListViewItem item = DevicesListView.SelectedItems[0];
        MobileDevice device = (MobileDevice)item.Tag;

        // Computed before the flip, so allow equals the new state after a successful toggle.
        bool allow = !device.Active;

        if (System.Windows.Forms.MessageBox.Show("Are you sure that you want to " + (allow ? "allow" : "disallow") + " mobile device '" + HttpUtility.HtmlDecode(device.Name) + "' access to the PC Monitor service ..",
          (allow ? "Allow" : "Disallow") + " Mobile Device", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
          System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
        {
            return;
        }

        // The current Active value is passed to the service; on success the local copy is flipped
        // and the row is updated in place without reloading.
        if (ToggleMobileDevice(device, device.Active))
        {
            device.Active = !device.Active;
            item.Tag = device;

            // Same rule as AddDeviceItem: "Yes" needs a non-blank token and the new state to be
            // active.
            item.SubItems[3].Text = (((device.DevicePushToken != null) && (device.DevicePushToken.Trim().Length > 0)) && allow ? "Yes" : "No");
            item.SubItems[4].Text = (allow ? "Yes" : "No");

            item.ForeColor = (!allow ? System.Drawing.Color.DarkRed : System.Drawing.SystemColors.WindowText);

            UpdateButtons();
        }
        else
        {
            System.Windows.Forms.MessageBox.Show((allow ? "Allow" : "Disallow") + StringLookup.GetString(-1110201840),
              (allow ? "Allow" : "Disallow") + " Mobile Device", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Returns false both when the service reports false and when the call throws; on a throw this
    /// method shows the error, and the caller then shows its own failure message as well.
    /// </summary>
    private bool ToggleMobileDevice(MobileDevice device, bool active)
    {
        try
        {
            using (MonitorClient client = MonitorClient.CreateClient(_login, _password, _loginOption, _proxySettings, _connectOption, _connectInfo))
            {
                return client.ToggleMobileDevice(device.Identifier, active);
            }
        }
        catch (Exception e)
        {
            System.Windows.Forms.MessageBox.Show(e.Message, "Mobile Devices", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return false;
        }
    }
    /// <summary>
    /// Same client-per-call and failure pattern as ToggleMobileDevice.
    /// </summary>
    private bool RemoveMobileDevice(MobileDevice device)
    {
        try
        {
            using (MonitorClient client = MonitorClient.CreateClient(_login, _password, _loginOption, _proxySettings, _connectOption, _connectInfo))
            {
                return client.RemoveMobileDevice(device.Identifier);
            }
        }
        catch (Exception e)
        {
            System.Windows.Forms.MessageBox.Show(e.Message, "Mobile Devices", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return false;
        }
    }

    private void RemoveDeviceButton_Click(object sender, EventArgs e)
    {
        if (DevicesListView.SelectedItems.Count != 1)
        {
            return;
        }

        ListViewItem item = DevicesListView.SelectedItems[0];
        MobileDevice device = (MobileDevice)item.Tag;

        if (System.Windows.Forms.MessageBox.Show(StringLookup.GetString(-1110201749) + HttpUtility.HtmlDecode(device.Name) + "' access to the PC Monitor service ..",
          "Remove", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
          System.Windows.Forms.MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
        {
            return;
        }

        if (RemoveMobileDevice(device))
        {
            // Only the row is removed locally; the list is not reloaded.
            DevicesListView.Items.Remove(item);
            UpdateButtons();
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(StringLookup.GetString(-1110201685), "Remove", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }

    private void EditAccessButton_Click(object sender, EventArgs e)
    {
        EditSelectedItem();
    }

    /// <summary>
    /// Shared by the button and the list double-click; the dialog is modal and the list is not
    /// reloaded afterwards, so changes show only after Refresh View.
    /// </summary>
    private void EditSelectedItem()
    {
        if (DevicesListView.SelectedItems.Count != 1)
        {
            return;
        }

        ListViewItem item = DevicesListView.SelectedItems[0];
        MobileDevice device = (MobileDevice)item.Tag;

        MobileDeviceAccessForm accessForm = new MobileDeviceAccessForm(device, _login, _password, _loginOption, _proxySettings, _connectOption, _connectInfo);
        accessForm.ShowDialog();
    }

    private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {

    }

    private void DevicesListView_DoubleClick(object sender, EventArgs e)
    {
        EditSelectedItem();
    }

    private void NewDeviceButton_Click(object sender, EventArgs e)
    {
        // The new device exists only in memory and is handed to the access form; it is not added
        // to the list here.
        MobileDevice device = new MobileDevice();
        device.Name = "New Mobile Device";
        device.Description = "Mobile device description";
        // The identifier is set to the default access policy constant rather than to a device
        // identifier.
        device.Identifier = MobileDeviceAccessPolicy.DEFAULT_ACCESS_POLICY;

        MobileDeviceAccessForm accessForm = new MobileDeviceAccessForm(device, _login, _password, _loginOption, _proxySettings, _connectOption, _connectInfo);
        accessForm.ShowDialog();
    }
}
