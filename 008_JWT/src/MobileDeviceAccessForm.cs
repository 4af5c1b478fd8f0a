/*
 * Lets the user view and edit which access a mobile device has on each computer, as "Add",
 * "Modify" or "Deny", plus one catch-all entry that covers any computer without an entry of its
 * own. When the form is shown, LoadComputers fetches the computer list and fills the grouped list
 * view, and only if that succeeds does LoadAccessPolicy fetch the device's policy and
 * ShowAccessPolicy write each computer's access into the fourth column and set the drop-down.
 * Choosing a value in the drop-down applies it to the selected rows. OK runs SaveAccessPolicy,
 * which rebuilds the policy from the column text and the drop-down and sends it. The canClose
 * flag, checked in FormClosing, keeps the dialog open until a save succeeds, Cancel is pressed or
 * loading fails.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Collections.Generic;

using ELLEDEX.Framework.Utils.Net;
using ELLEDEX.Framework.Utils.UI;
using RalleZa.Types;

using RalleZa.Service.Configuration;

using System.Web;

public sealed partial class MobileDeviceAccessForm : Form
{
    private readonly RalleZa.Types.MobileDevice device;
    /// <summary>
    /// Gate read by FormClosing; it stays false until a successful save, Cancel, or a failed load
    /// sets it to true.
    /// </summary>
    private bool canClose;
    /// <summary>
    /// Policy fetched by LoadAccessPolicy; null means nothing was loaded, which keeps OK disabled
    /// and makes SaveAccessPolicy return false.
    /// </summary>
    private RalleZa.Types.MobileDeviceAccessPolicy accessPolicy;
    /// <summary>
    /// Connection settings kept so that every server call (load computers, load policy, save
    /// policy) can open its own short-lived client with the same arguments.
    /// </summary>
    private readonly string address;
    private readonly System.Security.SecureString password;
    private readonly bool secureConnection;
    private readonly ELLEDEX.Framework.Utils.Net.ProxySettings proxySettings;
    private readonly bool registerTrust;
    private readonly string peerName;

    /// <summary>
    /// The list view is registered with this helper in the constructor.
    /// </summary>
    private readonly ELLEDEX.Framework.Utils.UI.ListViewAutoSize listViewAutoSize = new ELLEDEX.Framework.Utils.UI.ListViewAutoSize();

    /// <summary>
    /// Stores the device and connection settings, then builds the controls, so the labels below can
    /// only be set after InitializeComponent has created them.
    /// </summary>
    public MobileDeviceAccessForm(RalleZa.Types.MobileDevice pol, string address, System.Security.SecureString password, bool secure, ELLEDEX.Framework.Utils.Net.ProxySettings settings, bool registertrust, string peerName)
    {
        device = pol;
        this.address = address;
        this.password = password;
        secureConnection = secure;
        proxySettings = settings;
        registerTrust = registertrust;
        this.peerName = peerName;

        InitializeComponent();

        this.lbl_Name.Text = System.Web.HttpUtility.HtmlDecode(pol.Name);

        this.lbl_Description.Text = System.Web.HttpUtility.HtmlDecode(pol.Description);
        // The identifier is shown after the description only when it differs from
        // DEFAULT_ACCESS_POLICY.
        if (pol.Identifier != RalleZa.Types.MobileDeviceAccessPolicy.DEFAULT_ACCESS_POLICY)
        {
            this.lbl_Description.Text += $" @ {System.Web.HttpUtility.HtmlDecode(pol.Identifier)}";
        }

        listViewAutoSize.Add(this.lvw_DeviceMapping);
        // Starts the drop-down on its last item, "Deny" (index 2), so it has a value even if no
        // catch-all entry is loaded later.
        if (this.ddl_Access.Items.Count > 0)
        {
            this.ddl_Access.SelectedIndex = this.ddl_Access.Items.Count - 1;
        }
    }

    /// <summary>
    /// Returns true when the list is filled; on failure it shows the error, closes the form and
    /// returns false, so the Shown handler skips loading the policy.
    /// </summary>
    private bool LoadComputers()
    {
        // The form is disabled and a placeholder row is shown, and DoEvents lets them paint before
        // the blocking server call.
        this.Enabled = false;

        this.lvw_DeviceMapping.Items.Clear();
        this.lvw_DeviceMapping.Items.Add("Retrieving Information . . .");

        System.Windows.Forms.Application.DoEvents();

        try
        {
            RalleZa.Types.ComputerInformation[] info;
            using (var m = MonitorClient.CreateClient(this.address, this.password, this.secureConnection, this.proxySettings, this.registerTrust, this.peerName))
            {
                info = m.cyo();
            }

            this.lvw_DeviceMapping.Items.Clear();
            this.lvw_DeviceMapping.Groups.Clear();
            if (info != null)
            {
                // Collects distinct group names first, with blank or whitespace-only names mapped
                // to a default lookup name, so the sorted groups exist before AddComputer looks
                // them up by header.
                var groups = new System.Collections.Generic.List<string>();
                foreach (var i in info)
                {
                    var grp = StringLookup.cfd(-1110275524);
                    if (i.Group != null && i.Group.Trim().Length > 0)
                    {
                        grp = i.Group;
                    }
                    if (groups.Contains(grp) == false)
                    {
                        groups.Add(grp);
                    }
                }
                groups.Sort();
                foreach (var grp in groups)
                {
                    this.lvw_DeviceMapping.Groups.Add(new System.Windows.Forms.ListViewGroup(grp));
                }

                foreach (var i in info)
                {
                    this.AddComputer(i);
                }
            }
        }
        catch (System.Exception ex)
        {
            // canClose must be set before Close, otherwise FormClosing would cancel the close.
            System.Windows.Forms.MessageBox.Show(ex.Message, StringLookup.cfd(-1110263238), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            this.canClose = true;
            this.Close();
            return false;
        }

        this.Enabled = true;

        System.Windows.Forms.Application.DoEvents();

        this.UpdateButtons();

        return true;
    }
    /// <summary>
    /// Returns true only when the server call succeeds; btn_Ok_Click stores the result in canClose,
    /// so a failed save keeps the dialog open.
    /// </summary>
    private bool SaveAccessPolicy()
    {
        if (this.accessPolicy == null)
        {
            return false;
        }

        // The entry list is replaced entirely: one entry per row, in list order, followed by the
        // catch-all entry last.
        this.accessPolicy.ComputerAccessPolicy = new List<RalleZa.Types.ComputerAccessPolicy>();

        foreach (System.Windows.Forms.ListViewItem item in this.lvw_DeviceMapping.Items)
        {
            var info = (RalleZa.Types.ComputerInformation)item.Tag;

            var cap = new RalleZa.Types.ComputerAccessPolicy();
            cap.ComputerIdentifier = info.Identifier;

            // Column 3 holds the access text. A value matching none of the three strings leaves
            // AccessType unassigned here.
            if (item.SubItems[3].Text == "Add")
            {
                cap.AccessType = RalleZa.Types.AccessType.Permit;
            }
            else if (item.SubItems[3].Text == "Modify")
            {
                cap.AccessType = RalleZa.Types.AccessType.Modify;
            }
            else if (item.SubItems[3].Text == "Deny")
            {
                cap.AccessType = RalleZa.Types.AccessType.Deny;
            }

            this.accessPolicy.ComputerAccessPolicy.Add(cap);
        }

        // The catch-all entry's access comes from the drop-down index, in the order "Add"=0,
        // "Modify"=1, "Deny"=2.
        var dcap = new RalleZa.Types.ComputerAccessPolicy();
        dcap.ComputerIdentifier = StringLookup.cfd(-1110275515);
        if (this.ddl_Access.SelectedIndex == 0)
        {
            dcap.AccessType = RalleZa.Types.AccessType.Permit;
        }
        else if (this.ddl_Access.SelectedIndex == 1)
        {
            dcap.AccessType = RalleZa.Types.AccessType.Modify;
        }
        else if (this.ddl_Access.SelectedIndex == 2)
        {
            dcap.AccessType = RalleZa.Types.AccessType.Deny;
        }
        this.accessPolicy.ComputerAccessPolicy.Add(dcap);

        try
        {
            using (var m = MonitorClient.CreateClient(this.address, this.password, this.secureConnection, this.proxySettings, this.registerTrust, this.peerName))
            {
                m.cad(this.accessPolicy);
            }
        }
        catch (System.Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, StringLookup.cfd(-1110263238), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Must run after LoadComputers, because ShowAccessPolicy only updates rows that already exist.
    /// </summary>
    private bool LoadAccessPolicy()
    {
        try
        {
            using (var m = MonitorClient.CreateClient(this.address, this.password, this.secureConnection, this.proxySettings, this.registerTrust, this.peerName))
            {
                this.accessPolicy = m.cyw(this.device.Identifier);
            }

            this.ShowAccessPolicy(this.accessPolicy);
        }
        catch (System.Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.Message, StringLookup.cfd(-1110263238), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Writes each row's access. An explicit entry for the row's identifier wins, then the
    /// catch-all entry, and otherwise "Deny". For example, with entries {A: Modify, catch-all:
    /// Permit}, row A shows "Modify", row B shows "Add" and the drop-down goes to index 0.
    /// </summary>
    private void ShowAccessPolicy(RalleZa.Types.MobileDeviceAccessPolicy policy)
    {
        this.lvw_DeviceMapping.BeginUpdate();

        // A null policy marks every row "Deny" and leaves the drop-down as it was.
        if (policy == null)
        {
            foreach (System.Windows.Forms.ListViewItem item in this.lvw_DeviceMapping.Items)
            {
                item.SubItems[3].Text = "Deny";
            }
            this.lvw_DeviceMapping.EndUpdate();
            return;
        }


        foreach (System.Windows.Forms.ListViewItem item in this.lvw_DeviceMapping.Items)
        {
            var contains = false;
            // The loop does not break, so if several entries match the same identifier the last
            // one decides. An entry with an unrecognised access type clears the match flag.
            foreach (var cap in policy.ComputerAccessPolicy)
            {
                var info = (RalleZa.Types.ComputerInformation)item.Tag;
                if (cap.ComputerIdentifier == info.Identifier)
                {
                    contains = true;
                    if (cap.AccessType == RalleZa.Types.AccessType.Permit)
                    {
                        item.SubItems[3].Text = "Add";
                    }
                    else if (cap.AccessType == RalleZa.Types.AccessType.Modify)
                    {
                        item.SubItems[3].Text = "Modify";
                    }
                    else if (cap.AccessType == RalleZa.Types.AccessType.Deny)
                    {
                        item.SubItems[3].Text = "Deny";
                    }
                    else
                    {
                        contains = false;
                    }
                }
            }

            if (contains == false)
            {
                foreach (var cap in policy.ComputerAccessPolicy)
                {
                    if (cap.ComputerIdentifier == StringLookup.cfd(-1110275515))
                    {
                        contains = true;
                        if (cap.AccessType == RalleZa.Types.AccessType.Permit)
                        {
                            item.SubItems[3].Text = "Add";
                        }
                        else if (cap.AccessType == RalleZa.Types.AccessType.Modify)
                        {
                            item.SubItems[3].Text = "Modify";
                        }
                        else if (cap.AccessType == RalleZa.Types.AccessType.Deny)
                        {
                            item.SubItems[3].Text = "Deny";
                        }
                        else
                        {
                            contains = false;
                        }
                    }
                }
                if (contains == false)
                {
                    item.SubItems[3].Text = "Deny";
                }
            }
        }

        this.lvw_DeviceMapping.EndUpdate();

        // Only the first catch-all entry sets the drop-down. If none exists or its type is
        // unrecognised, the drop-down falls back to "Deny".
        var none = false;
        foreach (var cap in policy.ComputerAccessPolicy)
        {
            if (cap.ComputerIdentifier == StringLookup.cfd(-1110275515))
            {
                none = true;
                if (cap.AccessType == RalleZa.Types.AccessType.Permit)
                {
                    this.ddl_Access.SelectedIndex = 0;
                    break;
                }
                else if (cap.AccessType == RalleZa.Types.AccessType.Modify)
                {
                    this.ddl_Access.SelectedIndex = 1;
                    break;
                }
                else if (cap.AccessType == RalleZa.Types.AccessType.Deny)
                {
                    this.ddl_Access.SelectedIndex = 2;
                    break;
                }
                else
                {
                    none = false;
                    break;
                }
            }
        }

        if (none == false)
        {
            this.ddl_Access.SelectedIndex = 2;
        }
    }

    /// <summary>
    /// Adds one row whose subitems line up with the columns: name, description, group and access at
    /// index 3. Null entries are ignored.
    /// </summary>
    private void AddComputer(RalleZa.Types.ComputerInformation entry)
    {
        if (entry == null)
        {
            return;
        }

        var pc = string.Empty;
        // The row for the computer this program runs on gets a suffix appended to its name.
        if (RuntimeSettings.ComputerIdentifier == entry.Identifier)
        {
            pc = StringLookup.cfd(-1110275417);
        }

        // Image index 0 is the single image loaded into imageList1.
        var lvi = this.lvw_DeviceMapping.Items.Add(System.Web.HttpUtility.HtmlDecode(entry.Name) + pc, 0);
        lvi.SubItems.Add(entry.Description);

        var grp = StringLookup.cfd(-1110275524);
        if (entry.Group != null && entry.Group.Trim().Length > 0)
        {
            grp = entry.Group;
        }

        lvi.SubItems.Add(grp);
        // Initial access text, which ShowAccessPolicy overwrites once a policy is loaded.
        lvi.SubItems.Add(StringLookup.cfd(-1110275396));

        lvi.Group = this.FindGroup(grp);

        // The Tag keeps the source entry so that ShowAccessPolicy and SaveAccessPolicy can read
        // its Identifier.
        lvi.Tag = entry;

    }

    /// <summary>
    /// Matches on exact header text and returns null when no group matches, which leaves the row
    /// ungrouped.
    /// </summary>
    private System.Windows.Forms.ListViewGroup FindGroup(string group)
    {
        foreach (System.Windows.Forms.ListViewGroup grp in this.lvw_DeviceMapping.Groups)
        {
            if (grp.Header == group)
            {
                return grp;
            }
        }
        return null;
    }

    /// <summary>
    /// OK is enabled only once a policy has been loaded, because SaveAccessPolicy needs one to fill
    /// in.
    /// </summary>
    private void UpdateButtons()
    {
        this.btn_Ok.Enabled = (this.accessPolicy != null);
    }

    /// <summary>
    /// Loading starts on Shown rather than in the constructor, so the form and its placeholder row
    /// are visible while the server calls block.
    /// </summary>
    private void MobileDeviceAccessForm_Shown(object sender, EventArgs e)
    {
        if (this.LoadComputers())
        {
            this.LoadAccessPolicy();
        }

        this.UpdateButtons();
    }

    private void lvw_DeviceMapping_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateButtons();
    }
    private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
        foreach (System.Windows.Forms.ListViewItem item in this.lvw_DeviceMapping.Items)
        {
            item.Selected = true;
        }

        UpdateButtons();
    }
    private void unselectAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
        foreach (System.Windows.Forms.ListViewItem item in this.lvw_DeviceMapping.Items)
        {
            item.Selected = false;
        }

        UpdateButtons();
    }
    /// <summary>
    /// Cancels every close, including the one started by a button's DialogResult, until canClose is
    /// true; with ControlBox off, the buttons are the only way out.
    /// </summary>
    private void MobileDeviceAccessForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        e.Cancel = (this.canClose == false);
    }

    private void btn_Ok_Click(object sender, EventArgs e)
    {
        this.canClose = this.SaveAccessPolicy();
    }
    private void btn_Cancel_Click(object sender, EventArgs e)
    {
        this.canClose = true;
    }

    /// <summary>
    /// Applies the chosen access only to selected rows. The same index also becomes the catch-all
    /// value when saving, so with nothing selected it changes only the default for all other
    /// computers.
    /// </summary>
    private void ddl_Access_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        this.lvw_DeviceMapping.BeginUpdate();

        foreach (System.Windows.Forms.ListViewItem item in this.lvw_DeviceMapping.SelectedItems)
        {

            if (this.ddl_Access.SelectedIndex == 0)
            {
                item.SubItems[3].Text = "Add";
            }
            else if (this.ddl_Access.SelectedIndex == 1)
            {
                item.SubItems[3].Text = "Modify";
            }
            else if (this.ddl_Access.SelectedIndex == 2)
            {
                item.SubItems[3].Text = "Deny";
            }
        }

        this.lvw_DeviceMapping.EndUpdate();
    }
}
