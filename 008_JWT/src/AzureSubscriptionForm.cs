/*
 * Edits one Azure subscription in a modal dialog. The constructor copies name, subscription ID and
 * certificate bytes into the embedded AzureConfiguration control, and ReadSettings copies them
 * back out with the same certificate password literal. Closing is gated by canClose, which
 * HandleFormClosing turns into FormClosingEventArgs.Cancel: OK sets it from ValidateSettings and
 * Cancel sets it to true. Connection-test progress from the control disables the form and shows a
 * splash until the test reports it has finished.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalleZa.CloudManagement.Azure;
using RalleZa.Types;

/// <summary>
/// A helper form for the Azure config
/// </summary>
public sealed class AzureSubscriptionForm : Form
{
    public AzureSubscriptionForm() : this(null)
    {
    }

    /// <summary>
    /// Stays false until a valid OK or a Cancel; while it is false, HandleFormClosing cancels every
    /// close request.
    /// </summary>
    private bool canClose;

    private LoadingSplash loadingSplash = new LoadingSplash();
    private IContainer components;
    private AzureConfiguration azureConfig;
    private Button btnCancel;

    public AzureSubscriptionForm(AzureSubscriptionSettings subscription)
    {
        this.InitializeComponent();

        // If any step throws, for example when the certificate bytes cannot be loaded, the error
        // is swallowed and SetSettings is never reached, so the control stays empty rather than
        // half filled.
        if (subscription != null)
        {
            var settings = new AzureSettings();
            try
            {
                settings.Name = subscription.Name;
                settings.SubscriptionID = subscription.SubscriptionId;
                settings.SetClientCertificateFromBytes(subscription.Certificate, "CERTIFICATE_PASSWORD");
                this.azureConfig.SetSettings(settings);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Name and ID are always copied; if the certificate cannot be exported, Certificate keeps
    /// whatever a new AzureSubscriptionSettings holds.
    /// </summary>
    public AzureSubscriptionSettings ReadSettings()
    {
        var subscription = new AzureSubscriptionSettings();
        var settings = this.azureConfig.GetSettings();
        subscription.Name = settings.Name;
        subscription.SubscriptionId = settings.SubscriptionID;
        try
        {
            subscription.Certificate = settings.GetClientCertificateBytes("CERTIFICATE_PASSWORD");
        }
        catch
        {
        }

        return subscription;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        this.canClose = this.ValidateSettings();
        // Mono asks FormClosing when the button sets its result, before this handler; the result
        // is set again once the flag allows the close.
        if (this.canClose)
        {
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, which is shown in a message box. The last
    /// check exports the certificate exactly as ReadSettings will, so any exception there is
    /// reported as a missing private key.
    /// </summary>
    private bool ValidateSettings()
    {
        var settings = this.azureConfig.GetSettings();

        if (string.IsNullOrWhiteSpace(settings.Name))
        {
            MessageBox.Show("Please fill in the name of the subscription.", "Invalid subscription.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        if (string.IsNullOrWhiteSpace(settings.SubscriptionID))
        {
            MessageBox.Show("Please fill in the Subscription ID.", "Invalid subscription.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        if (settings.ClientCertificate == null)
        {
            MessageBox.Show("Please select a management certificate.", "Invalid subscription.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        try
        {
            this.azureConfig.GetSettings().GetClientCertificateBytes("CERTIFICATE_PASSWORD");
        }
        catch
        {
            MessageBox.Show("The supplied cerificate can not be used because it does not contain a private key.", "Invalid subscription.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        return true;
    }

    /// <summary>
    /// canClose is set before DialogResult so the FormClosing raised by setting the result is not
    /// cancelled.
    /// </summary>
    private void OnCancelClick(object sender, EventArgs e)
    {
        this.canClose = true;
        this.DialogResult = DialogResult.Cancel;
    }

    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        e.Cancel = !this.canClose;
    }

    private Button btnOk;

    /// <summary>
    /// Called by the control during a connection test. While finished is false, the form is
    /// disabled and the splash shows the latest message, with DoEvents letting it repaint. On the
    /// final call, the form is re-enabled, the splash hidden and the result shown, with an error
    /// icon when failed.
    /// </summary>
    private void HandleConfigurationTested(string message, bool finished, bool failed)
    {
        this.Enabled = finished;

        if (!finished)
        {
            try
            {
                this.loadingSplash.SetStatusText(message);
                this.loadingSplash.Show();
                Application.DoEvents();
            }
            catch
            {
            }
        }
        else
        {
            this.loadingSplash.Hide();
            MessageBox.Show(message, "Azure Connection", MessageBoxButtons.OK, failed ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.azureConfig = new AzureConfiguration();
        this.btnCancel = new Button();
        this.btnOk = new Button();
        this.SuspendLayout();
        this.azureConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.azureConfig.Location = new System.Drawing.Point(12, -3);
        this.azureConfig.Name = "azureConfig";
        this.azureConfig.Size = new System.Drawing.Size(479, 263);
        ((System.Windows.Forms.Control)this.azureConfig).TabIndex = 0;
        this.azureConfig.OnConfigurationTested += new AzureConfiguration.ConfigurationTestedHandler(this.HandleConfigurationTested);
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(395, 234);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "&Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new EventHandler(this.OnCancelClick);
        this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOk.DialogResult = DialogResult.OK;
        this.btnOk.Location = new System.Drawing.Point(314, 234);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 23);
        this.btnOk.TabIndex = 2;
        this.btnOk.Text = "&OK";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new EventHandler(this.OnOkClick);
        AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(487, 268);
        this.ControlBox = false;
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add((System.Windows.Forms.Control)this.azureConfig);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.Name = "AzureSettingsForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Azure Settings";
        this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
        this.ResumeLayout(false);
    }
}
