using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalleZa.Types;

/// <summary>
/// Dialog box for setting email monitoring
/// </summary>
public sealed class MailboxPickerDialog : Form
{
    /// <summary>
    /// true if the dialog was submitted
    /// </summary>
    private bool dialogSubmitted = false;
    /// <summary>
    /// Replaced by UpdateMailboxClicked and may be null.
    /// </summary>
    private List<ExchangeMonitoredMailbox> validMailboxes;
    /// <summary>
    /// Identifiers in this list are left out of the dropdown.
    /// </summary>
    private readonly List<ExchangeMonitoredMailbox> configuredMailboxes;
    /// <summary>
    /// May be null. The update button is shown only when this is set and the initial list is
    /// non-empty.
    /// </summary>
    private readonly Func<List<ExchangeMonitoredMailbox>> updateValidMailboxesCallback;

    /// <summary>
    /// Dialog box container
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Okay button
    /// </summary>
    private Button okayButton;

    /// <summary>
    /// Cancel Button
    /// </summary>
    private Button cancelButton;

    /// <summary>
    /// label for the identifier name
    /// </summary>
    private Label nameLabel;

    /// <summary>
    /// Identifier name
    /// </summary>
    private TextBox nameTextbox;

    /// <summary>
    /// label for the email notify priority
    /// </summary>
    private Label emailPriorityLabel;

    /// <summary>
    /// combo box for the email notify priority
    /// </summary>
    private ComboBox emailPriorityText;

    /// <summary>
    /// label for the tooltip
    /// </summary>
    private ToolTip toolTip;

    /// <summary>
    /// textbox for the display name
    /// </summary>
    private TextBox displayNameTextbox;

    /// <summary>
    /// label for the display name
    /// </summary>
    private Label labelDisplayName;

    /// <summary>
    /// Dropdown for the mailbox, only shows when connected
    /// </summary>
    private ComboBox mailboxList;

    /// <summary>
    /// Mailbox label, next to the dropdown
    /// </summary>
    private Label mailboxLabel;

    /// <summary>
    /// Textbox for the mailbox, only shows when not connected
    /// </summary>
    private TextBox mailboxText;

    /// <summary>
    /// label for the threshold
    /// </summary>
    private Label thresholdLabel;

    /// <summary>
    /// numeric up down control for the spin box/textbox for the threshold value
    /// </summary>
    private NumericUpDown thresholdSizeSpin;

    /// <summary>
    /// link to a place to test mailbox existing
    /// </summary>
    private LinkLabel mailboxExistTestButton;

    /// <summary>
    /// Button to update the list of mailboxes
    /// </summary>
    private Button updateButton;

    /// <summary>
    /// Initializes a new instance of the <see cref="MailboxPickerDialog"/> class.
    /// </summary>
    /// <param name="mailboxList">The mailboxes that can be selected</param>
    /// <param name="currentValidMailboxes">The mailboxes already configured for monitoring</param>
    /// <param name="callback">The callback that is given to update the options available in auto discover</param>
    /// <param name="data">All current monitored mailbox information</param>
    public MailboxPickerDialog(List<ExchangeMonitoredMailbox> mailboxList, List<ExchangeMonitoredMailbox> currentValidMailboxes, Func<List<ExchangeMonitoredMailbox>> callback = null, ExchangeMonitoredMailbox data = null)
    {
        // custom constructor
        this.InitializeComponent();

        // These fields must be set before HydrateValidMailboxesDropdown, which reads them.
        this.validMailboxes = mailboxList;
        this.configuredMailboxes = currentValidMailboxes;
        this.updateValidMailboxesCallback = callback;

        if (mailboxList != null && mailboxList.Count > 0)
        {
            if (callback != null)
            {
                this.updateButton.Visible = true;
            }

            this.HydrateValidMailboxesDropdown();
        }
        else
        {
            this.nameTextbox.Enabled = true;
            this.mailboxList.Visible = false;
            this.mailboxText.Visible = true;
        }

        // The priority combo starts with no selection, which validation rejects, so Normal is
        // preselected. Passed-in data overrides it below.
        this.SetPriorityOptions(NotificationPriority.Normal);

        if (data != null)
        {
            if (mailboxList == null || mailboxList.Count <= 0)
            {
                this.mailboxText.Text = data.UserPrincipalName;
            }
            else
            {
                // The edited entry's UPN is added even if hydration excluded it as configured.
                // Because the list is Sorted, Add returns the sorted position. Selecting it fires
                // EmailManualSelected, and the identifier and display name lines below then
                // overwrite what that handler filled in.
                int index = this.mailboxList.Items.Add(data.UserPrincipalName);
                this.mailboxList.SelectedIndex = index;
            }

            // Populate the GUI screen.
            this.nameTextbox.Text = data.Identifier;
            this.displayNameTextbox.Text = data.DisplayName;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside 0.1 to 100000.
            this.thresholdSizeSpin.Value = data.SizeThreshold;
            this.SetPriorityOptions(data.NotificationPriority);
        }

        // Visibility is decided by the final item count, not the argument. If every valid mailbox
        // is already configured and no data was given, the list is empty and the text box is used.
        if (this.mailboxList.Items.Count == 0)
        {
            this.nameTextbox.Enabled = true;
            this.mailboxList.Visible = false;
            this.mailboxText.Visible = true;
        }
        else
        {
            // In list mode the identifier comes from the selected mailbox and cannot be edited.
            this.nameTextbox.Enabled = false;
            this.mailboxList.Visible = true;
            this.mailboxText.Visible = false;
        }
    }

    /// <summary>
    /// Turns the dialog information into a MailboxMonitoringEntry
    /// </summary>
    /// <returns>A Mailbox Monitoring Entry</returns>
    public ExchangeMonitoredMailbox BuildMailbox()
    {
        ExchangeMonitoredMailbox entry = new ExchangeMonitoredMailbox();
        entry.Identifier = this.nameTextbox.Text;
        entry.DisplayName = this.displayNameTextbox.Text;
        entry.SizeThreshold = this.thresholdSizeSpin.Value;
        // The UPN is always read from mailboxText, which the selection handler keeps in step with
        // the dropdown.
        entry.UserPrincipalName = this.mailboxText.Text;
        entry.NotificationPriority = this.GetPriorityFromOptions();
        return entry;
    }

    /// <summary>
    /// Get the priority entry from the combo box
    /// </summary>
    /// <returns>The priorty value of the combo box</returns>
    private NotificationPriority GetPriorityFromOptions()
    {
        // Indexes follow the combo's item order: Critical, Normal, Low, FYI. SetPriorityOptions
        // uses the same mapping. With no selection (-1) this returns Low.
        switch (this.emailPriorityText.SelectedIndex)
        {
            case 0:
                return NotificationPriority.Critical;
            case 1:
                return NotificationPriority.Normal;
            case 2:
                return NotificationPriority.Low;
            case 3:
                return NotificationPriority.FYI;
            default:
                return NotificationPriority.Low;
        }
    }

    /// <summary>
    /// Sets the selected option in combo box for the priority
    /// </summary>
    /// <param name="priority">The given priority in the service options</param>
    private void SetPriorityOptions(NotificationPriority priority)
    {
        // Any priority outside the four shown selects Normal.
        if (priority == NotificationPriority.Critical)
        {
            this.emailPriorityText.SelectedIndex = 0;
        }
        else if (priority == NotificationPriority.Normal)
        {
            this.emailPriorityText.SelectedIndex = 1;
        }
        else if (priority == NotificationPriority.Low)
        {
            this.emailPriorityText.SelectedIndex = 2;
        }
        else if (priority == NotificationPriority.FYI)
        {
            this.emailPriorityText.SelectedIndex = 3;
        }
        else
        {
            this.emailPriorityText.SelectedIndex = 1;
        }
    }

    /// <summary>
    /// Fills the valid mailboxes dropdown
    /// </summary>
    private void HydrateValidMailboxesDropdown()
    {
        // Cleared first so a refresh does not duplicate items. The edited entry's UPN added by the
        // constructor is dropped on refresh.
        this.mailboxList.Items.Clear();

        if (this.validMailboxes != null)
        {
            // Used as a set. Indexer assignment tolerates duplicate identifiers, but a null
            // Identifier in either list throws.
            Dictionary<string, string> configuredIdentifiers = new Dictionary<string, string>();

            // Add the current-in-use mailboxes
            if (this.configuredMailboxes != null && this.configuredMailboxes.Count > 0)
            {
                foreach (ExchangeMonitoredMailbox mailbox in this.configuredMailboxes)
                {
                    configuredIdentifiers[mailbox.Identifier] = string.Empty;
                }
            }

            // Add the rest of the valid mailboxes
            foreach (ExchangeMonitoredMailbox mailbox in this.validMailboxes)
            {
                if (!configuredIdentifiers.ContainsKey(mailbox.Identifier))
                {
                    // Items hold UPNs only. Sorting means item positions do not match
                    // validMailboxes positions.
                    this.mailboxList.Items.Add(mailbox.UserPrincipalName);
                }
            }
        }
    }

    /// <summary>
    /// Handles the cancel button press and closes the form
    /// </summary>
    /// <param name="sender">Event object.</param>
    /// <param name="e">Event arguments.</param>
    private void OkayClicked(object sender, EventArgs e)
    {
        // Wired to the Cancel button. The flag is set before Close so DialogClosing lets the form
        // close.
        this.dialogSubmitted = true;
        this.Close();
    }

    /// <summary>
    /// Handles the okay button and creates a mailbox monitoring entry
    /// </summary>
    /// <param name="sender">Event object.</param>
    /// <param name="e">Event arguments.</param>
    private void OkayButtonEvent(object sender, EventArgs e)
    {
        ////Shows a warning if necessary properties are bad
        if (this.ErrorFound())
        {
            // ErrorFound returns true when every check passes. Mono asks DialogClosing when the
            // button sets its result, before this handler runs, so the result is set again here.
            this.dialogSubmitted = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        else
        {
            this.dialogSubmitted = false;
        }
    }

    /// <summary>
    /// Handles the link button, copies the get-mailbox command
    /// </summary>
    /// <param name="sender">Event object.</param>
    /// <param name="e">Event arguments.</param>
    private void BackupCommandClick(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Clipboard.Clear();
        Clipboard.SetText("Get-Mailbox");
    }

    /// <summary>
    /// Handles displaying the surrounding information for a given mailbox selection change
    /// </summary>
    /// <param name="sender">Event object.</param>
    /// <param name="e">Event arguments.</param>
    private void EmailManualSelected(object sender, EventArgs e)
    {
        // The index only guards the lookup. The match is by UPN text because the sorted list
        // reorders items. With no match the fields stay as they are.
        if (this.mailboxList.SelectedIndex > -1 && this.validMailboxes != null
            && this.mailboxList.SelectedIndex < this.validMailboxes.Count)
        {
            ExchangeMonitoredMailbox mailboxToDisplay = this.validMailboxes.FirstOrDefault(x => x.UserPrincipalName == this.mailboxList.Text);
            if (mailboxToDisplay == null)
            {
                return;
            }

            this.nameTextbox.Text = mailboxToDisplay.Identifier;
            this.displayNameTextbox.Text = mailboxToDisplay.DisplayName;
            // Kept in step even while hidden, because BuildMailbox and ErrorFound read this box.
            this.mailboxText.Text = mailboxToDisplay.UserPrincipalName;
        }
    }

    /// <summary>
    /// Handles the form visiblity changed event, ensures it stays on top
    /// </summary>
    /// <param name="sender">Event object.</param>
    /// <param name="e">Event arguments.</param>
    private void FormVisibilityChanged(object sender, EventArgs e)
    {
        if (this.Visible)
        {
            this.BringToFront();
        }
    }

    /// <summary>
    /// Handles the update mailbox button to retrieve an updated list
    /// </summary>
    /// <param name="sender">Event object.</param>
    /// <param name="e">Event arguments.</param>
    private void UpdateMailboxClicked(object sender, EventArgs e)
    {
        // Disable the button during the update.
        this.updateButton.Enabled = false;

        try
        {
            // The callback runs on the UI thread, so the dialog is unresponsive until it returns.
            // If it throws, the list stays unchanged. If it returns null, the existing items stay,
            // but selection stops filling the fields.
            if (this.updateValidMailboxesCallback != null)
            {
                this.validMailboxes = this.updateValidMailboxesCallback();

                if (this.validMailboxes != null)
                {
                    this.HydrateValidMailboxesDropdown();
                }
            }
        }
        catch
        {
        }
        finally
        {
            // Runs even after a failure, so the button is always usable again.
            this.updateButton.Enabled = true;
        }
    }

    /// <summary>
    /// Handles the dialog closing
    /// </summary>
    /// <param name="sender">Event object.</param>
    /// <param name="args">A form close event argument</param>
    private void DialogClosing(object sender, FormClosingEventArgs args)
    {
        // Every close is blocked until a button handler sets the flag. This keeps the dialog open
        // when the OK button's DialogResult would otherwise close it.
        args.Cancel = !this.dialogSubmitted;
    }

    /// <summary>
    /// Checks if there is a bad field in the form, warns the user if so.
    /// </summary>
    /// <returns>True if there is no error, false if there is an error</returns>
    private bool ErrorFound()
    {
        // Checks run in this order, and only the first failure is reported. Only the identifier
        // box receives focus.
        if (string.IsNullOrWhiteSpace(this.nameTextbox.Text))
        {
            MessageBox.Show("Please specify an identifier.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.nameTextbox.Focus();
            return false;
        }

        if (string.IsNullOrWhiteSpace(this.displayNameTextbox.Text))
        {
            MessageBox.Show("Please specify a display name.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        if (string.IsNullOrWhiteSpace(this.mailboxText.Text))
        {
            MessageBox.Show("Please specify the mailbox user principal name.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        if (this.emailPriorityText.SelectedIndex == -1)
        {
            MessageBox.Show("Please select a notification priority.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        // Matches the spin control's Minimum of 0.1.
        if (this.thresholdSizeSpin.Value < (decimal)0.1)
        {
            MessageBox.Show("The warning threshold is too small.", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.okayButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.nameLabel = new System.Windows.Forms.Label();
        this.nameTextbox = new System.Windows.Forms.TextBox();
        this.emailPriorityLabel = new System.Windows.Forms.Label();
        this.emailPriorityText = new System.Windows.Forms.ComboBox();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.displayNameTextbox = new System.Windows.Forms.TextBox();
        this.labelDisplayName = new System.Windows.Forms.Label();
        this.mailboxList = new System.Windows.Forms.ComboBox();
        this.mailboxLabel = new System.Windows.Forms.Label();
        this.mailboxText = new System.Windows.Forms.TextBox();
        this.thresholdLabel = new System.Windows.Forms.Label();
        this.thresholdSizeSpin = new System.Windows.Forms.NumericUpDown();
        this.mailboxExistTestButton = new System.Windows.Forms.LinkLabel();
        this.updateButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.thresholdSizeSpin)).BeginInit();
        this.SuspendLayout();

        // okayButton
        this.okayButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.okayButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.okayButton.Location = new System.Drawing.Point(431, 152);
        this.okayButton.Name = "okayButton";
        this.okayButton.Size = new System.Drawing.Size(75, 23);
        this.okayButton.TabIndex = 21;
        this.okayButton.Text = "Okay";
        this.okayButton.UseVisualStyleBackColor = true;
        this.okayButton.Click += new System.EventHandler(this.OkayButtonEvent);

        // cancelButton
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(512, 152);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 22;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.OkayClicked);

        // nameLabel
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(12, 12);
        this.nameLabel.Name = "nameLabel";
        this.nameLabel.Size = new System.Drawing.Size(59, 13);
        this.nameLabel.TabIndex = 0;
        this.nameLabel.Text = "Identifier:";

        // nameTextbox
        this.nameTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.nameTextbox.Enabled = false;
        this.nameTextbox.Location = new System.Drawing.Point(120, 9);
        this.nameTextbox.MaxLength = 100;
        this.nameTextbox.Name = "nameTextbox";
        this.nameTextbox.Size = new System.Drawing.Size(467, 21);
        this.nameTextbox.TabIndex = 1;

        // emailPriorityLabel
        this.emailPriorityLabel.AutoSize = true;
        this.emailPriorityLabel.Location = new System.Drawing.Point(12, 120);
        this.emailPriorityLabel.Name = "emailPriorityLabel";
        this.emailPriorityLabel.Size = new System.Drawing.Size(102, 13);
        this.emailPriorityLabel.TabIndex = 18;
        this.emailPriorityLabel.Text = "Notification priority:";

        // emailPriorityText
        this.emailPriorityText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.emailPriorityText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.emailPriorityText.FormattingEnabled = true;
        this.emailPriorityText.Items.AddRange(new object[] { "Critical", "Normal", "Low", "FYI" });
        this.emailPriorityText.Location = new System.Drawing.Point(120, 117);
        this.emailPriorityText.Name = "emailPriorityText";
        this.emailPriorityText.Size = new System.Drawing.Size(105, 21);
        this.emailPriorityText.TabIndex = 19;

        // Display Name Text box
        this.displayNameTextbox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.displayNameTextbox.Location = new System.Drawing.Point(120, 36);
        this.displayNameTextbox.MaxLength = 100;
        this.displayNameTextbox.Name = "displayNameTextbox";
        this.displayNameTextbox.Size = new System.Drawing.Size(467, 21);
        this.displayNameTextbox.TabIndex = 24;

        // labelDisplayName
        this.labelDisplayName.AutoSize = true;
        this.labelDisplayName.Location = new System.Drawing.Point(12, 39);
        this.labelDisplayName.Name = "labelDisplayName";
        this.labelDisplayName.Size = new System.Drawing.Size(75, 13);
        this.labelDisplayName.TabIndex = 23;
        this.labelDisplayName.Text = "Display Name:";

        // mailboxList
        this.mailboxList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mailboxList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.mailboxList.FormattingEnabled = true;
        this.mailboxList.Location = new System.Drawing.Point(120, 63);
        this.mailboxList.Name = "mailboxList";
        this.mailboxList.Size = new System.Drawing.Size(467, 21);
        this.mailboxList.Sorted = true;
        this.mailboxList.TabIndex = 26;
        this.mailboxList.SelectedIndexChanged += new System.EventHandler(this.EmailManualSelected);

        // mailboxLabel
        this.mailboxLabel.AutoSize = true;
        this.mailboxLabel.Location = new System.Drawing.Point(12, 66);
        this.mailboxLabel.Name = "mailboxLabel";
        this.mailboxLabel.Size = new System.Drawing.Size(105, 13);
        this.mailboxLabel.TabIndex = 25;
        this.mailboxLabel.Text = "Mailbox (UPN only):";

        // mailboxText
        this.mailboxText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.mailboxText.Location = new System.Drawing.Point(120, 63);
        this.mailboxText.MaxLength = 100;
        this.mailboxText.Name = "mailboxText";
        this.mailboxText.Size = new System.Drawing.Size(467, 21);
        this.mailboxText.TabIndex = 27;
        this.mailboxText.Visible = false;

        // threshholdLabel
        this.thresholdLabel.AutoSize = true;
        this.thresholdLabel.Location = new System.Drawing.Point(12, 93);
        this.thresholdLabel.Name = "thresholdLabel";
        this.thresholdLabel.Size = new System.Drawing.Size(104, 13);
        this.thresholdLabel.TabIndex = 28;
        this.thresholdLabel.Text = "Warning Threshold:";

        // thresholdSizeSpin
        this.thresholdSizeSpin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.thresholdSizeSpin.DecimalPlaces = 2;
        this.thresholdSizeSpin.Location = new System.Drawing.Point(120, 90);
        this.thresholdSizeSpin.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        this.thresholdSizeSpin.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
        this.thresholdSizeSpin.Name = "thresholdSizeSpin";
        this.thresholdSizeSpin.Size = new System.Drawing.Size(105, 21);
        this.thresholdSizeSpin.TabIndex = 29;
        this.thresholdSizeSpin.Value = new decimal(new int[] { 2, 0, 0, 0 });

        // mailboxExistTestButton
        this.mailboxExistTestButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.mailboxExistTestButton.AutoSize = true;
        this.mailboxExistTestButton.Location = new System.Drawing.Point(12, 157);
        this.mailboxExistTestButton.Name = "mailboxExistTestButton";
        this.mailboxExistTestButton.Size = new System.Drawing.Size(174, 13);
        this.mailboxExistTestButton.TabIndex = 30;
        this.mailboxExistTestButton.TabStop = true;
        this.mailboxExistTestButton.Text = "Click here to copy \'get-mailbox\'";
        this.mailboxExistTestButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BackupCommandClick);

        // UpdateButton
        this.updateButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.updateButton.Location = new System.Drawing.Point(324, 152);
        this.updateButton.Name = "updateButton";
        this.updateButton.Size = new System.Drawing.Size(101, 23);
        this.updateButton.TabIndex = 31;
        this.updateButton.Text = "Update Mailboxes";
        this.updateButton.UseVisualStyleBackColor = true;
        this.updateButton.Visible = false;
        this.updateButton.Click += new System.EventHandler(this.UpdateMailboxClicked);

        // MailboxPickerDialog
        this.AcceptButton = this.okayButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(599, 187);
        this.ControlBox = false;
        this.Controls.Add(this.updateButton);
        this.Controls.Add(this.mailboxExistTestButton);
        this.Controls.Add(this.thresholdSizeSpin);
        this.Controls.Add(this.thresholdLabel);
        this.Controls.Add(this.mailboxList);
        this.Controls.Add(this.mailboxLabel);
        this.Controls.Add(this.displayNameTextbox);
        this.Controls.Add(this.labelDisplayName);
        this.Controls.Add(this.emailPriorityText);
        this.Controls.Add(this.emailPriorityLabel);
        this.Controls.Add(this.nameTextbox);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.okayButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.mailboxText);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Name = "EmailDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Email Notification Dialog";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DialogClosing);
        this.VisibleChanged += new System.EventHandler(this.FormVisibilityChanged);
        ((System.ComponentModel.ISupportInitialize)(this.thresholdSizeSpin)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
