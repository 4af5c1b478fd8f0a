/*
 * A modal dialog that asks for a second authentication factor: approval on a mobile device, a
 * one-time passcode, or a backup code. The configuration supplies the enabled providers and two
 * callbacks. A five-second timer polls CheckStatusFunc for push approval, and OK sends the typed
 * code to ProcessAuthorizationFunc. The canClose flag gates every close attempt in FormClosing.
 * Only Cancel, an approved, denied or expired result, or an approved or expired code can set it.
 * The link label cycles through the providers, and UpdateControlsState shows the matching panel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MFAAuthorizationResult = RalleZa.Types.MFA.MFAAuthorizationResult;
using MFAAuthorizationType = RalleZa.Types.MFA.MFAAuthorization;
using MFAProviderTypes = RalleZa.Types.MFA.MFAProviderTypes;


namespace RalleZa.Controls.MFA
{
    internal partial class NewTwoStepAuthentication : Form
    {
        /// <summary>
        /// EnabledMFAProviderTypes is read as flags. CheckStatusFunc is only called while push is
        /// enabled. ProcessAuthorizationFunc receives the typed code and the provider shown when OK
        /// was pressed.
        /// </summary>
        public class NewTwoStepAuthenticationConfiguration
        {
            public MFAProviderTypes EnabledMFAProviderTypes;
            public Func<MFAAuthorizationType> CheckStatusFunc;
            public Func<string, MFAProviderTypes, MFAAuthorizationType> ProcessAuthorizationFunc;
        }


        #region Class Variables

        readonly NewTwoStepAuthenticationConfiguration configuration;
        MFAProviderTypes displayedProvider;
        /// <summary>
        /// FormClosing cancels every close, including those started by the buttons' DialogResult,
        /// until this is true.
        /// </summary>
        bool canClose;
        /// <summary>
        /// Created only when push is enabled; otherwise it stays null, which FormClosed checks.
        /// </summary>
        readonly Timer pushCheckTimer;

        #endregion


        #region Default & Parameterized Constructor

        /// <summary>
        /// The new configuration has no callbacks set.
        /// </summary>
        public NewTwoStepAuthentication()
            : this(new NewTwoStepAuthenticationConfiguration())
        {
        }

        public NewTwoStepAuthentication(NewTwoStepAuthenticationConfiguration configuration)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration", "Invalid new two step authentication configuration.");

            this.configuration = configuration;

            // Push takes precedence over TOTP. The timer interval is 5 seconds, which is 5000 ms.
            if (configuration.EnabledMFAProviderTypes.HasFlag(MFAProviderTypes.Push))
            {
                displayedProvider = MFAProviderTypes.Push;
                pushCheckTimer = new Timer();
                pushCheckTimer.Interval = (int)TimeSpan.FromSeconds(5).TotalMilliseconds;
                pushCheckTimer.Tick += PushStatusCheckTimer;
                pushCheckTimer.Enabled = true;
            }
            else if (configuration.EnabledMFAProviderTypes.HasFlag(MFAProviderTypes.TOTP))
            {
                displayedProvider = MFAProviderTypes.TOTP;
            }

            // The provider must be chosen before UpdateControlsState, which needs the designer
            // controls to exist.
            InitializeComponent();

            labelPushDescription.Text = "Two factor authentication is enabled and an authentication request was sent to your trusted mobile devices. Open the VSA X app on a trusted device and approve the authorization request.";

            UpdateControlsState();

            linkLabelSwitch.Focus();
        }

        #endregion


        #region Event Handling Methods

        /// <summary>
        /// The timer is stopped while the callback and any message box run, so ticks cannot
        /// overlap. Exceptions from the callback are swallowed, and polling simply continues.
        /// </summary>
        private void PushStatusCheckTimer(object sender, EventArgs e)
        {
            pushCheckTimer.Stop();

            try
            {
                MFAAuthorizationType authorization = configuration.CheckStatusFunc();
                // If the dialog was already cancelled during the call, its result is ignored.
                if (canClose)
                    return;

                // Results other than Approved, Denied and Expired leave the dialog open and
                // polling.
                if (authorization.AuthorizationResult == MFAAuthorizationResult.Approved)
                {
                    // canClose first: Mono tries the close as soon as DialogResult is set.
                    canClose = true;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if (authorization.AuthorizationResult == MFAAuthorizationResult.Denied)
                {
                    MessageBox.Show(this, "Authentication request was denied.", "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                    canClose = true;
                    Close();
                }
                else if (authorization.AuthorizationResult == MFAAuthorizationResult.Expired)
                {
                    MessageBox.Show(this, "Authentication request has expired.", "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.Cancel;
                    canClose = true;
                    Close();
                }
            }
            catch { }

            // Polling resumes only while the dialog is still meant to stay open.
            if (!canClose)
			{
                try
                {
                    pushCheckTimer.Start();
                }
                catch { }
            }
        }

        /// <summary>
        /// The three panels share one location, and exactly one of them is made visible. The link
        /// text names the provider that linkLabelSwitch_LinkClicked will switch to next.
        /// </summary>
        private void UpdateControlsState()
        {
            if (displayedProvider == MFAProviderTypes.Push)
            {
                panelPush.Visible = true;
                panelOTP.Visible = false;
                panelRecoveryCodes.Visible = false;

                linkLabelSwitch.Text = configuration.EnabledMFAProviderTypes.HasFlag(MFAProviderTypes.TOTP) ? "Use a one-time passcode" : "Use a backup code";
                this.ShowHideOkButton(false);

                linkLabelSwitch.Focus();
            }
            else if (displayedProvider == MFAProviderTypes.TOTP)
            {
                panelPush.Visible = false;
                panelOTP.Visible = true;
                panelRecoveryCodes.Visible = false;

                linkLabelSwitch.Text = "Use a backup code";
                this.ShowHideOkButton(true);

                textOTPCode.Focus();
            }
            else if (displayedProvider == MFAProviderTypes.Recovery)
            {
                panelPush.Visible = false;
                panelOTP.Visible = false;
                panelRecoveryCodes.Visible = true;

                linkLabelSwitch.Text = configuration.EnabledMFAProviderTypes.HasFlag(MFAProviderTypes.Push) ? "Use a trusted mobile device" : "Use a one-time passcode";
                this.ShowHideOkButton(true);

                textRecoveryCode.Focus();
            }
        }

        /// <summary>
        /// With OK shown, Cancel sits to its left with a 6-pixel gap: 445 - 75 - 6 = 364. With OK
        /// hidden, Cancel takes OK's place.
        /// </summary>
        private void ShowHideOkButton(bool show)
        {
            if (show)
            {
                bOK.Visible = true;
                bCancel.Location = new Point(bOK.Location.X - bOK.Size.Width - 6, bOK.Location.Y);
            }
            else
            {
                bOK.Visible = false;
                bCancel.Location = bOK.Location;
            }
        }

        /// <summary>
        /// The timer exists only in push mode and is released here.
        /// </summary>
        private void NewTwoStepAuthentication_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (pushCheckTimer != null)
            {
                pushCheckTimer.Enabled = false;
                pushCheckTimer.Dispose();
            }
        }

        /// <summary>
        /// Push goes to TOTP, or to Recovery when TOTP is not enabled. TOTP goes to Recovery.
        /// Recovery goes to Push, or to TOTP when Push is not enabled.
        /// </summary>
        private void linkLabelSwitch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (displayedProvider == MFAProviderTypes.Push)
            {
                if (configuration.EnabledMFAProviderTypes.HasFlag(MFAProviderTypes.TOTP))
                    displayedProvider = MFAProviderTypes.TOTP;
                else
                    displayedProvider = MFAProviderTypes.Recovery;
            }
            else if (displayedProvider == MFAProviderTypes.TOTP)
                displayedProvider = MFAProviderTypes.Recovery;
            else if (displayedProvider == MFAProviderTypes.Recovery)
            {
                if (configuration.EnabledMFAProviderTypes.HasFlag(MFAProviderTypes.Push))
                    displayedProvider = MFAProviderTypes.Push;
                else
                    displayedProvider = MFAProviderTypes.TOTP;
            }

            UpdateControlsState();
        }

        /// <summary>
        /// The form has no control box, so this is the only gate on closing.
        /// </summary>
        private void NewTwoStepAuthentication_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !canClose;
        }

        /// <summary>
        /// Lets the close requested by the button's Cancel DialogResult go through.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            canClose = true;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            // Any provider other than TOTP reads the backup-code box, since OK is visible only on
            // the TOTP and Recovery panels.
            string code = displayedProvider == MFAProviderTypes.TOTP ? textOTPCode.Text : textRecoveryCode.Text;
            if (string.IsNullOrWhiteSpace(code))
            {
                MessageBox.Show(this, "Please enter the code.", "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            bOK.Enabled = false;
            bOK.Text = "Checking...";
            // Pumps messages so the disabled "Checking..." state is painted before the blocking
            // callback runs.
            Application.DoEvents();

            try
            {
                MFAAuthorizationType authorization = configuration.ProcessAuthorizationFunc(code, displayedProvider);

                // The dialog may have been cancelled while messages were pumped or while the
                // callback ran.
                if (canClose)
                    return;

                if (authorization.AuthorizationResult == MFAAuthorizationResult.Approved)
				{
                    if (authorization.RecoveryCodesRegenerated)
                        MessageBox.Show(this, "A new set of backup codes have been generated, login to the WebApp and store them securely.", "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    canClose = true;
                    // Mono tries the close as soon as bOK sets DialogResult, before this handler
                    // runs, so the result is set again now that the close may go through.
                    DialogResult = DialogResult.OK;
                }
                else if (authorization.AuthorizationResult == MFAAuthorizationResult.Denied)
                    MessageBox.Show(this, displayedProvider == MFAProviderTypes.TOTP ? "Incorrect one-time passcode." : "Incorrect backup code.", "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (authorization.AuthorizationResult == MFAAuthorizationResult.Expired)
				{
                    MessageBox.Show(this, "Two factor authentication request has expired.", "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    canClose = true;
                    // An expired code closes the dialog as cancelled, while a denied code leaves
                    // it open for another try.
                    DialogResult = DialogResult.Cancel;
				}
            }
            catch (Exception ex)
            {
                // Callback failures are shown to the user and leave the dialog open.
                MessageBox.Show(this, ex.Message, "Two Factor Authentication", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Restored on every path after the callback, including approval, so a retry starts
            // from a usable button.
            bOK.Enabled = true;
            bOK.Text = "&OK";
        }

        private void textOTPCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks typed non-digits but lets control keys such as Backspace through.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        private void textOTPCode_TextChanged(object sender, EventArgs e)
        {
            // Filters pasted text as well; for example, "12 34-56" becomes "123456", which fits
            // the box's maximum length of 6.
            textOTPCode.Text = new string(textOTPCode.Text.Where(char.IsDigit).ToArray());
        }

        private void textOTPCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter submits through the OK button, so the empty-code check and the callback run
            // the same way as a click.
            if (e.KeyCode == Keys.Return)
            {
                this.bOK.PerformClick();
                e.Handled = true;
            }
        }

        private void textRecoveryCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.bOK.PerformClick();
                e.Handled = true;
            }
        }

        private void NewTwoStepAuthentication_Shown(object sender, EventArgs e)
        {
            BringToFront();
        }

        #endregion
    }
}
