/*
 * Dialog that edits one IP rule: a single address or a start/end range, plus whether it applies to
 * the web application, the dashboard, or both. The constructor fills the controls, and
 * OnStateChanged enables only the text boxes of the selected mode. OK stores the result of
 * ValidateProps in propertiesValidated, and the FormClosing handler refuses to close while that
 * flag is false. The caller then reads the entered values back through BuildRestriction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using RalleZa.Types;
using DataTable = System.Data.DataTable;

public sealed class IPRestrictionForm : Form
{

    /// <summary>
    /// Closing is allowed only when this is true. It starts false, OK sets it to the validation
    /// result, and Cancel sets it to true, so a failed OK keeps the dialog open.
    /// </summary>
    private bool propertiesValidated = false;

    private IContainer components;

    private Label ipLabel;

    private RadioButton singleIpRadioBtn;

    private RadioButton rangeRadioBtn;

    private Label startIpLabel;

    private Label endIpLabel;

    private Label actionLabel;

    private CheckBox webAppChkBox;

    private CheckBox dashboardChkBox;

    private Button okBtn;

    private Button cancelBtn;

    private TextBox singleIpBox;

    private TextBox startIpBox;

    private TextBox endIpBox;

    public IPRestrictionForm() 
        : this(null)
    {
        
    }

    /// <summary>
    /// A non-blank EndIP selects range mode; otherwise StartIP goes into the single box. Null input
    /// keeps the designer defaults (single mode, both targets checked) and focuses the single box.
    /// </summary>
    public IPRestrictionForm(IPRestriction rest_info)
    {
        InitializeComponent();
        if (rest_info != null)
        {
            if ((rest_info.EndIP != null) && (rest_info.EndIP.Trim().Length > 0)) { 
                rangeRadioBtn.Checked = true;
                startIpBox.Text = rest_info.StartIP;
                endIpBox.Text = rest_info.EndIP;
            }
            else
            {
                singleIpRadioBtn.Checked = true;
                singleIpBox.Text = rest_info.StartIP;
            }

            dashboardChkBox.Checked = rest_info.AppliesToDashboard;
            webAppChkBox.Checked = rest_info.AppliesToWebApp;
        }
        else
        {
            ActiveControl = singleIpBox;  
        }
        // Setting Checked to the value it already has raises no CheckedChanged, and the null path
        // sets nothing, so the enabled state is synced explicitly here.
        OnStateChanged();
    }

    /// <summary>
    /// Single-mode values are trimmed and EndIP is null. In range mode the IPv6 flag comes from the
    /// start address, which ValidateProps has already required to match the end address's family.
    /// </summary>
    public IPRestriction BuildRestriction()
    {
        IPRestriction restriction = new IPRestriction();
        if (singleIpRadioBtn.Checked)
        {
            restriction.StartIP = singleIpBox.Text.Trim(); ;
            restriction.EndIP = null;
            restriction.IsIPv6 = IsIPv6(singleIpBox.Text.Trim());
        }
        else
        {
            restriction.StartIP = startIpBox.Text;
            restriction.EndIP = endIpBox.Text;
            restriction.IsIPv6 = IsIPv6(startIpBox.Text.Trim());
        }
        restriction.AppliesToDashboard = dashboardChkBox.Checked;
        restriction.AppliesToWebApp = webAppChkBox.Checked;

        return restriction;
    }

    private void OnRadioBtnChanged(object sender, EventArgs e)
    {
        OnStateChanged();
    }

    /// <summary>
    /// Called by both radio handlers and the constructor, so only the selected mode's boxes can be
    /// edited.
    /// </summary>
    private void OnStateChanged()
    {
        singleIpBox.Enabled = singleIpRadioBtn.Checked;
        startIpBox.Enabled = endIpBox.Enabled = rangeRadioBtn.Checked;
    }

    private void OnRangeRadioBtnChanged(object sender, EventArgs e)
    {
        OnStateChanged();
    }

    /// <summary>
    /// Wired to the Cancel button, so cancelling always lets the form close.
    /// </summary>
    private void onPropsValidated(object sender, EventArgs e)
    {
        this.propertiesValidated = true;
    }

    /// <summary>
    /// OnClosing checks this result when the OK button's DialogResult closes the form.
    /// </summary>
    private void OnOkBtn(object sender, EventArgs e)
    {
        this.propertiesValidated = ValidateProps();
    }

    private bool IsValidIP(string IP)
    {
        IP = IP.Trim();

        IPAddress parsed_ip;
        bool valid = IPAddress.TryParse(IP, out parsed_ip);
        if (valid)
        {
            switch (parsed_ip.AddressFamily)
            {
                case AddressFamily.InterNetwork: // IPv4
                    valid = IP == parsed_ip.ToString();
                    break;
                case AddressFamily.InterNetworkV6: // IPv6
                    break;
                default:
                    valid = false;
                    break;
            }
        }
        return valid;
    }

    /// <summary>
    /// Unparseable text yields false, the same as a valid IPv4 address.
    /// </summary>
    private bool IsIPv6(string IP)
    {
        IP = IP.Trim();
        IPAddress parsed_ip;
        bool valid = IPAddress.TryParse(IP, out parsed_ip);
        if (valid)
            return parsed_ip.AddressFamily == AddressFamily.InterNetworkV6;

        return valid;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure. That failure shows an error, focuses the
    /// offending box where there is one, and returns false.
    /// </summary>
    private bool ValidateProps()
    {
        if (singleIpRadioBtn.Checked)
        {
            if (singleIpBox.Text.Trim().Length == 0 || !IsValidIP(singleIpBox.Text))
            {
                MessageBox.Show("You must enter a valid IP address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                singleIpBox.Focus();
                return false;
            }
        }
        if (rangeRadioBtn.Checked)
        {
            if (startIpBox.Text.Trim().Length == 0 || !IsValidIP(startIpBox.Text))
            {
                MessageBox.Show("You must enter a valid Range Minimum IP address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                startIpBox.Focus();
                return false;
            }
        }
        if (rangeRadioBtn.Checked)
        {
            if (endIpBox.Text.Trim().Length == 0 || !IsValidIP(endIpBox.Text))
            {
                MessageBox.Show("You must enter a valid Range Maximum IP address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                endIpBox.Focus();
                return false;
            }
        }
        if (rangeRadioBtn.Checked && IsIPv6(startIpBox.Text) != IsIPv6(endIpBox.Text))
        {
            MessageBox.Show("Range Minimum IP address and Range Maximum IP address must be of same type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            endIpBox.Focus();
            return false;
        }
        // Equal ends pass; a range is rejected only when IPRestriction.CompareTo orders the start
        // after the end.
        if (rangeRadioBtn.Checked && IPRestriction.CompareTo(startIpBox.Text, endIpBox.Text) > 0)
        {
            MessageBox.Show("You must enter a valid Range Maximum IP address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            endIpBox.Focus();
            return false;
        }
        // At least one target must be checked.
        if (!dashboardChkBox.Checked && !webAppChkBox.Checked)
        {
            MessageBox.Show("You must select the dashboard or web application", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        return true;
    }

    private void OnClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = !this.propertiesValidated;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Single mode and both targets start checked. Enter and Esc map to OK and Cancel, and the
    /// control box is hidden, so the two buttons are the way out.
    /// </summary>
    private void InitializeComponent()
    {
        this.ipLabel = new Label();
        this.singleIpRadioBtn = new RadioButton();
        this.rangeRadioBtn = new RadioButton();
        this.startIpLabel = new Label();
        this.endIpLabel = new Label();
        this.actionLabel = new Label();
        this.webAppChkBox = new CheckBox();
        this.dashboardChkBox = new CheckBox();
        this.okBtn = new Button();
        this.cancelBtn = new Button();
        this.singleIpBox = new TextBox();
        this.startIpBox = new TextBox();
        this.endIpBox = new TextBox();
        this.SuspendLayout();
        this.ipLabel.AutoSize = true;
        this.ipLabel.Location = new Point(51, 56);
        this.ipLabel.Name = "ipLabel";
        this.ipLabel.Size = new Size(63, 13);
        this.ipLabel.TabIndex = 1;
        this.ipLabel.Text = "IP Address:";
        this.singleIpRadioBtn.AutoSize = true;
        this.singleIpRadioBtn.Checked = true;
        this.singleIpRadioBtn.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.singleIpRadioBtn.Location = new Point(23, 23);
        this.singleIpRadioBtn.Name = "singleIpRadioBtn";
        this.singleIpRadioBtn.Size = new Size(74, 17);
        this.singleIpRadioBtn.TabIndex = 0;
        this.singleIpRadioBtn.TabStop = true;
        this.singleIpRadioBtn.Text = "Single IP";
        this.singleIpRadioBtn.UseVisualStyleBackColor = true;
        this.singleIpRadioBtn.CheckedChanged += new EventHandler(this.OnRadioBtnChanged);
        this.rangeRadioBtn.AutoSize = true;
        this.rangeRadioBtn.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.rangeRadioBtn.Location = new Point(23, 89);
        this.rangeRadioBtn.Name = "rangeRadioBtn";
        this.rangeRadioBtn.Size = new Size(79, 17);
        this.rangeRadioBtn.TabIndex = 3;
        this.rangeRadioBtn.Text = "IP Range:";
        this.rangeRadioBtn.UseVisualStyleBackColor = true;
        this.rangeRadioBtn.CheckedChanged += new EventHandler(this.OnRangeRadioBtnChanged);
        this.startIpLabel.AutoSize = true;
        this.startIpLabel.Location = new Point(51, 123);
        this.startIpLabel.Name = "startIpLabel";
        this.startIpLabel.Size = new Size(90, 13);
        this.startIpLabel.TabIndex = 4;
        this.startIpLabel.Text = "Range Minimum:";
        this.endIpLabel.AutoSize = true;
        this.endIpLabel.Location = new Point(51, 149);
        this.endIpLabel.Name = "endIpLabel";
        this.endIpLabel.Size = new Size(84, 13);
        this.endIpLabel.TabIndex = 6;
        this.endIpLabel.Text = "Range Maximum:";
        this.actionLabel.AutoSize = true;
        this.actionLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.actionLabel.Location = new Point(20, 197);
        this.actionLabel.Name = "actionLabel";
        this.actionLabel.Size = new Size(111, 13);
        this.actionLabel.TabIndex = 8;
        this.actionLabel.Text = "What does this apply to?";
        this.webAppChkBox.AutoSize = true;
        this.webAppChkBox.Checked = true;
        this.webAppChkBox.CheckState = CheckState.Checked;
        this.webAppChkBox.Location = new Point(57, 226);
        this.webAppChkBox.Name = "webAppChkBox";
        this.webAppChkBox.Size = new Size(103, 17);
        this.webAppChkBox.TabIndex = 9;
        this.webAppChkBox.Text = "Web Application";
        this.webAppChkBox.UseVisualStyleBackColor = true;
        this.dashboardChkBox.AutoSize = true;
        this.dashboardChkBox.Checked = true;
        this.dashboardChkBox.CheckState = CheckState.Checked;
        this.dashboardChkBox.Location = new Point(57, 249);
        this.dashboardChkBox.Name = "dashboardChkBox";
        this.dashboardChkBox.Size = new Size(78, 17);
        this.dashboardChkBox.TabIndex = 10;
        this.dashboardChkBox.Text = "Dashboard";
        this.dashboardChkBox.UseVisualStyleBackColor = true;
        this.okBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okBtn.DialogResult = DialogResult.OK;
        this.okBtn.Location = new Point(276, 276);
        this.okBtn.Name = "okBtn";
        this.okBtn.Size = new Size(75, 23);
        this.okBtn.TabIndex = 11;
        this.okBtn.Text = "OK";
        this.okBtn.UseVisualStyleBackColor = true;
        this.okBtn.Click += new EventHandler(this.OnOkBtn);
        this.cancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.cancelBtn.DialogResult = DialogResult.Cancel;
        this.cancelBtn.Location = new Point(357, 276);
        this.cancelBtn.Name = "cancelBtn";
        this.cancelBtn.Size = new Size(75, 23);
        this.cancelBtn.TabIndex = 12;
        this.cancelBtn.Text = "Cancel";
        this.cancelBtn.UseVisualStyleBackColor = true;
        this.cancelBtn.Click += new EventHandler(this.onPropsValidated);
        this.singleIpBox.Location = new Point(143, 53);
        this.singleIpBox.Name = "singleIpBox";
        this.singleIpBox.Size = new Size(257, 21);
        this.singleIpBox.TabIndex = 2;
        this.startIpBox.Location = new Point(143, 120);
        this.startIpBox.Name = "startIpBox";
        this.startIpBox.Size = new Size(257, 21);
        this.startIpBox.TabIndex = 5;
        this.endIpBox.Location = new Point(143, 146);
        this.endIpBox.Name = "endIpBox";
        this.endIpBox.Size = new Size(257, 21);
        this.endIpBox.TabIndex = 7;
        this.AcceptButton = this.okBtn;
        this.AutoScaleDimensions = new SizeF(96f, 96f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.CancelButton = this.cancelBtn;
        this.ClientSize = new Size(444, 311);
        this.ControlBox = false;
        this.Controls.Add(this.endIpBox);
        this.Controls.Add(this.startIpBox);
        this.Controls.Add(this.singleIpBox);
        this.Controls.Add(this.okBtn);
        this.Controls.Add(this.cancelBtn);
        this.Controls.Add(this.dashboardChkBox);
        this.Controls.Add(this.webAppChkBox);
        this.Controls.Add(this.actionLabel);
        this.Controls.Add(this.rangeRadioBtn);
        this.Controls.Add(this.singleIpRadioBtn);
        this.Controls.Add(this.endIpLabel);
        this.Controls.Add(this.startIpLabel);
        this.Controls.Add(this.ipLabel);
        this.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "IpAddressCollDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "IP Address Rule";
        this.FormClosing += new FormClosingEventHandler(this.OnClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
