/*
 * Runs a sign-up dialog that first checks the typed e-mail against the account already stored in
 * RuntimeSettings. It then asks the server for an agent-creation request and opens the returned
 * login URL in the browser. A five-second timer polls the server with the request's unique id
 * until the status is Completed or Abandoned, which closes the dialog with OK or Cancel. If the
 * creation call throws ActionNotSupportedException, the dialog switches to password mode, and the
 * next OK click authorizes through the base form's AuthorizeWithPrompt instead. Closing is blocked
 * by OnFormClosing until some path sets _Success.
 */
using ELLEDEX.Framework.Utils.Net;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Security;
using System.ServiceModel;
using System.Windows.Forms;

using RalleZa.Configuration;
using RalleZa.Controls.Authentication;
using RalleZa.Globalization;
using RalleZa.Service.Configuration;
using RalleZa.Types.Authorization;
using RalleZa.Types.InternalRequests;

/// <summary>
/// Dialog to allow user to login as an agent.
/// </summary>
public sealed class AuthenticationForm : MfaLoginForm
{
	private Nullable<DateTime> _CurrentDateTime;
	/// <summary>
	/// Gate for closing: while false, OnFormClosing cancels every close, including the one WinForms
	/// starts after OK because that button has DialogResult.OK.
	/// </summary>
	private bool _Success = false;
	/// <summary>
	/// Starts false and is set only when the creation request throws ActionNotSupportedException;
	/// it changes the OK click path and the length rule in UpdateUIState.
	/// </summary>
	private bool _PasswordLoginMode = false;
	private string _LoginUrl;
	private readonly Timer _TimerCheckAgentLogin;
	private readonly LoadingSplash _LoadingSplash = new LoadingSplash();

	/// <summary>
	/// Set by the OK click before any network call and reused by the polling timer, so both talk to
	/// the same server.
	/// </summary>
	private string _ServerAddress;
	private string _InteractiveRequestUniqueIdOperator;
	private bool _Authenticated;

	private System.ComponentModel.IContainer _Components;
	private Button _ButtonOK;
	private Button _ButtonCancel;
	private TabControl _TabControl;
	private TabPage _TabPageUserLogin;
	private TabPage _TabPageWaitingForBrowser;
	private GroupBox _GroupBox;
	private TextBox _TextBoxAccountUsername;
	private Label _Label4;
	private Label _LblAccountPassword;
	private SecureTextBox _SecureTextBoxAccountPassword;
	private LinkLabel _LinkLabelWaitingPageCopy;
	private RalleZa.Controls.Authentication.AuthWaitingControl _AuthWaitingControl;
	private Label _Label2;

	public AuthenticationForm(bool noAutoLogin, ProxySettings proxySettings)
		: base(noAutoLogin, proxySettings)
	{
		InitializeComponent();
		// Runs with an empty username, so OK starts disabled.
		UpdateUIState();

		_TimerCheckAgentLogin = new Timer();
		// Each tick makes one network call, so this is also the polling rate while the browser
		// page is open.
		_TimerCheckAgentLogin.Interval = 5000;	// 5 seconds
		_TimerCheckAgentLogin.Tick += TimerCheckAgentLogin_Tick;
	}

	public string GetUsername()
	{
		return _TextBoxAccountUsername.Text.Trim().ToLower();
	}

	public SecureString GetPassword()
	{
		return _SecureTextBoxAccountPassword.SecureText;
	}

	public string GetServerAddress()
	{
		return _ServerAddress;
	}

	private void SetServerAddress(string serverAddress)
	{
		_ServerAddress = serverAddress;
	}

	private string InteractiveRequestUniqueId
	{
		get
		{
			return _InteractiveRequestUniqueIdOperator;
		}
		set
		{
			_InteractiveRequestUniqueIdOperator = value;
		}
	}

	/// <summary>
	/// Becomes true only in the polling timer's Completed case; a successful password-mode login
	/// leaves it false.
	/// </summary>
	public bool IsAuthenticated()
	{
		return _Authenticated;
	}

	private void SetAuthenticated(bool authenticated)
	{
		_Authenticated = authenticated;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (_Components != null))
		{
			_Components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region :: Designer generated code ::

	/// <summary>
	/// The tab headers are 1 pixel high, so users cannot switch pages; the code selects them by
	/// control name.
	/// </summary>
	private void InitializeComponent()
	{
		var secureString1 = new System.Security.SecureString();
		this._ButtonCancel = new System.Windows.Forms.Button();
		this._ButtonOK = new System.Windows.Forms.Button();
		this._TabControl = new System.Windows.Forms.TabControl();
		this._TabPageUserLogin = new System.Windows.Forms.TabPage();
		this._GroupBox = new System.Windows.Forms.GroupBox();
		this._SecureTextBoxAccountPassword = new RalleZa.Configuration.SecureTextBox();
		this._Label4 = new System.Windows.Forms.Label();
		this._TextBoxAccountUsername = new System.Windows.Forms.TextBox();
		this._LblAccountPassword = new System.Windows.Forms.Label();
		this._TabPageWaitingForBrowser = new System.Windows.Forms.TabPage();
		this._Label2 = new System.Windows.Forms.Label();
		this._LinkLabelWaitingPageCopy = new System.Windows.Forms.LinkLabel();
		this._AuthWaitingControl = new RalleZa.Controls.Authentication.AuthWaitingControl();
		this._TabControl.SuspendLayout();
		this._TabPageUserLogin.SuspendLayout();
		this._GroupBox.SuspendLayout();
		this._TabPageWaitingForBrowser.SuspendLayout();
		this.SuspendLayout();
		// 
		// _ButtonCancel
		// 
		this._ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this._ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this._ButtonCancel.Location = new System.Drawing.Point(476, 126);
		this._ButtonCancel.Name = "_ButtonCancel";
		this._ButtonCancel.Size = new System.Drawing.Size(75, 23);
		this._ButtonCancel.TabIndex = 3;
		this._ButtonCancel.Text = "&Cancel";
		this._ButtonCancel.UseVisualStyleBackColor = true;
		this._ButtonCancel.Click += new System.EventHandler(_ButtonCancel_Click);
		// 
		// _ButtonOK
		// 
		this._ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this._ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this._ButtonOK.Location = new System.Drawing.Point(368, 126);
		this._ButtonOK.Name = "_ButtonOK";
		this._ButtonOK.Size = new System.Drawing.Size(102, 23);
		this._ButtonOK.TabIndex = 2;
		this._ButtonOK.Text = "Sign &Up";
		this._ButtonOK.UseVisualStyleBackColor = true;
		this._ButtonOK.Click += new System.EventHandler(_ButtonOK_Click);
		// 
		// _TabControl
		// 
		this._TabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
		this._TabControl.Controls.Add(this._TabPageUserLogin);
		this._TabControl.Controls.Add(this._TabPageWaitingForBrowser);
		this._TabControl.ItemSize = new System.Drawing.Size(0, 1);
		this._TabControl.Location = new System.Drawing.Point(0, 3);
		this._TabControl.Name = "_TabControl";
		this._TabControl.SelectedIndex = 0;
		this._TabControl.Size = new System.Drawing.Size(563, 117);
		this._TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
		this._TabControl.TabIndex = 5;
		// 
		// _TabPageUserLogin
		// 
		this._TabPageUserLogin.Controls.Add(this._GroupBox);
		this._TabPageUserLogin.Location = new System.Drawing.Point(4, 5);
		this._TabPageUserLogin.Name = "_TabPageUserLogin";
		this._TabPageUserLogin.Padding = new System.Windows.Forms.Padding(3);
		this._TabPageUserLogin.Size = new System.Drawing.Size(555, 108);
		this._TabPageUserLogin.TabIndex = 1;
		this._TabPageUserLogin.Text = "User Login";
		this._TabPageUserLogin.UseVisualStyleBackColor = true;
		// 
		// _GroupBox
		// 
		this._GroupBox.Controls.Add(this._SecureTextBoxAccountPassword);
		this._GroupBox.Controls.Add(this._Label4);
		this._GroupBox.Controls.Add(this._TextBoxAccountUsername);
		this._GroupBox.Controls.Add(this._LblAccountPassword);
		this._GroupBox.Location = new System.Drawing.Point(8, 4);
		this._GroupBox.Name = "_GroupBox";
		this._GroupBox.Size = new System.Drawing.Size(539, 100);
		this._GroupBox.TabIndex = 1;
		this._GroupBox.TabStop = false;
		this._GroupBox.Text = "New Account Registration";
		// 
		// _SecureTextBoxAccountPassword
		// 
		this._SecureTextBoxAccountPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this._SecureTextBoxAccountPassword.Enabled = false;
		this._SecureTextBoxAccountPassword.Location = new System.Drawing.Point(187, 65);
		this._SecureTextBoxAccountPassword.Name = "_SecureTextBoxAccountPassword";
		this._SecureTextBoxAccountPassword.SecureText = secureString1;
		this._SecureTextBoxAccountPassword.Size = new System.Drawing.Size(230, 20);
		this._SecureTextBoxAccountPassword.TabIndex = 3;
		this._SecureTextBoxAccountPassword.UseSystemPasswordChar = true;
		this._SecureTextBoxAccountPassword.TextChanged += new System.EventHandler(_TextBoxAccountPassword_TextChanged);
		// 
		// _Label4
		// 
		this._Label4.AutoSize = true;
		this._Label4.Location = new System.Drawing.Point(120, 34);
		this._Label4.Name = "_Label4";
		this._Label4.Size = new System.Drawing.Size(61, 13);
		this._Label4.TabIndex = 0;
		this._Label4.Text = "User E-mail:";
		// 
		// _TextBoxAccountUsername
		// 
		this._TextBoxAccountUsername.Location = new System.Drawing.Point(187, 31);
		this._TextBoxAccountUsername.Name = "_TextBoxAccountUsername";
		this._TextBoxAccountUsername.Size = new System.Drawing.Size(230, 20);
		this._TextBoxAccountUsername.TabIndex = 1;
		this._TextBoxAccountUsername.TextChanged += new System.EventHandler(_TextBoxAccountEmail_TextChanged);
		// 
		// _LblAccountPassword
		// 
		this._LblAccountPassword.AutoSize = true;
		this._LblAccountPassword.Enabled = false;
		this._LblAccountPassword.Location = new System.Drawing.Point(120, 68);
		this._LblAccountPassword.Name = "_LblAccountPassword";
		this._LblAccountPassword.Size = new System.Drawing.Size(59, 13);
		this._LblAccountPassword.TabIndex = 2;
		this._LblAccountPassword.Text = "Password:";
		// 
		// _TabPageWaitingForBrowser
		// 
		this._TabPageWaitingForBrowser.Controls.Add(this._AuthWaitingControl);
		this._TabPageWaitingForBrowser.Controls.Add(this._Label2);
		this._TabPageWaitingForBrowser.Controls.Add(this._LinkLabelWaitingPageCopy);
		this._TabPageWaitingForBrowser.Location = new System.Drawing.Point(4, 5);
		this._TabPageWaitingForBrowser.Name = "_TabPageWaitingForBrowser";
		this._TabPageWaitingForBrowser.Padding = new System.Windows.Forms.Padding(3);
		this._TabPageWaitingForBrowser.Size = new System.Drawing.Size(555, 108);
		this._TabPageWaitingForBrowser.TabIndex = 0;
		this._TabPageWaitingForBrowser.Text = "Waiting For Browser";
		this._TabPageWaitingForBrowser.UseVisualStyleBackColor = true;
		// 
		// _Label2
		// 
		this._Label2.AutoSize = true;
		this._Label2.Location = new System.Drawing.Point(123, 32);
		this._Label2.Name = "_Label2";
		this._Label2.Size = new System.Drawing.Size(337, 13);
		this._Label2.TabIndex = 8;
		this._Label2.Text = "This app is currently waiting for you to submit new user e-mail and password in y" +
			"our browser";
		// 
		// _LinkLabelWaitingPageCopy
		// 
		this._LinkLabelWaitingPageCopy.AutoSize = true;
		this._LinkLabelWaitingPageCopy.Location = new System.Drawing.Point(221, 78);
		this._LinkLabelWaitingPageCopy.Name = "_LinkLabelWaitingPageCopy";
		this._LinkLabelWaitingPageCopy.Size = new System.Drawing.Size(108, 13);
		this._LinkLabelWaitingPageCopy.TabIndex = 7;
		this._LinkLabelWaitingPageCopy.TabStop = true;
		this._LinkLabelWaitingPageCopy.Text = "Copy URL to clipboard";
		this._LinkLabelWaitingPageCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(_LinkLabelWaitingPageCopy_LinkClicked);
		// 
		// _AuthWaitingControl
		// 
		this._AuthWaitingControl.BackColor = System.Drawing.Color.Transparent;
		this._AuthWaitingControl.Location = new System.Drawing.Point(24, 15);
		this._AuthWaitingControl.Name = "_AuthWaitingControl";
		this._AuthWaitingControl.Size = new System.Drawing.Size(65, 65);
		this._AuthWaitingControl.TabIndex = 9;
		// 
		// AuthenticationForm
		// 
		this.AcceptButton = this._ButtonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this._ButtonCancel;
		this.ClientSize = new System.Drawing.Size(563, 164);
		this.Controls.Add(this._TabControl);
		this.Controls.Add(this._ButtonOK);
		this.Controls.Add(this._ButtonCancel);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "DlgAgentLogin";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Sign Up Into Monitor";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(AuthenticationForm_OnFormClosed);
		this.Shown += new System.EventHandler(AuthenticationForm_OnShown);
		this._TabControl.ResumeLayout(false);
		this._TabPageUserLogin.ResumeLayout(false);
		this._GroupBox.ResumeLayout(false);
		this._GroupBox.PerformLayout();
		this._TabPageWaitingForBrowser.ResumeLayout(false);
		this._TabPageWaitingForBrowser.PerformLayout();
		this.ResumeLayout(false);

	}
	#endregion

	private void AuthenticationForm_OnShown(object sender, EventArgs e)
	{
		if (!_PasswordLoginMode)
		{
			_TextBoxAccountUsername.Focus();
		}
	}

	#region :: _ButtonOK_Click ::

	/// <summary>
	/// Any return before _Success is set leaves the dialog open, because the OK-triggered close is
	/// then cancelled.
	/// </summary>
	private void _ButtonOK_Click(object sender, EventArgs e)
	{
		// make sure we match against the account that is already registered
		string computerIdentifier = RuntimeSettings.AuthenticationToken;
		if (String.IsNullOrWhiteSpace(computerIdentifier))
		{
			if (!String.Equals(_TextBoxAccountUsername.Text, RuntimeSettings.AccountUsername, StringComparison.InvariantCultureIgnoreCase))
			{
				MessageBox.Show(this, StringsEngine.DlgMonitorOptionsEmailAccountDoesNotMatchRegisteredUser, StringsEngine.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// With no token, a null address is stored unless a custom server is configured.
			SetServerAddress(RuntimeSettings.UseCustomServer ? RuntimeSettings.CustomServerAddress : null);
		}
		else
		{
			try
			{
				var registration = new ClientRegistration(computerIdentifier, null);
				// Rejects when the entered text differs from the token's account (its subject), on the
				// default server and on a custom one alike; the comparison ignores case.
				if (!String.Equals(registration.GetContactPhone(), _TextBoxAccountUsername.Text, StringComparison.InvariantCultureIgnoreCase))
				{
					MessageBox.Show(this, StringsEngine.DlgMonitorOptionsEmailAccountDoesNotMatchRegisteredUser, StringsEngine.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				SetServerAddress(registration.GetContactEmail());
			}
			catch
			{
				// Any failure reading the token closes the dialog with Abort; _Success must be set
				// first or the close would be cancelled.
				_Success = true;
				this.DialogResult = DialogResult.Abort;
				this.Close();
				return;
			}
		}

		if (_PasswordLoginMode)
		{
			// disable this form while authorizing
			this.Enabled = false;
			// Lets the disabled state paint before the blocking authorization call.
			Application.DoEvents();

			// The custom-server flag is derived from the address itself: a blank address means
			// false.
			_Success = AuthorizeWithPrompt(StringsEngine.InteractionReasonNewAccountRegistration, _TextBoxAccountUsername.Text.Trim().ToLower(), _SecureTextBoxAccountPassword.SecureText, !String.IsNullOrWhiteSpace(GetServerAddress()), GetServerAddress());

			// re-enable this form
			this.Enabled = true;

			if (_Success)
			{
				this.Close();
				this.DialogResult = DialogResult.OK;
			}
		}
		else
		{
			//
			// submit request to create new account
			//

			MonitorClient proxy = null;
			string exceptionString = string.Empty;
			ShowWaitForm("Please wait...");
			try
			{
				proxy = MonitorClient.CreateClient(null, null, useProxy, proxySettings, true, GetServerAddress());
				// The response's UniqueId is what the timer later polls with, and LoginUrl is what
				// the browser opens.
				CreateInternalRequestResponseResult createInternalRequestResponseResult = proxy.CreateNewInternalRequestGeneric(InternalRequestOperationType.AgentCreation, GetUsername(), RuntimeSettings.ComputerIdentifier);
				_LoginUrl = createInternalRequestResponseResult.LoginUrl;
				InteractiveRequestUniqueId = createInternalRequestResponseResult.UniqueId;
			}
			catch (ActionNotSupportedException ex)
			{
				_LoginUrl = null;
				exceptionString = ex.Message;
				// Joins the whole inner-exception chain: outer "A" with inner "B" gives "A", a
				// blank line, then "B".
				Exception subException = ex;
				while (subException.InnerException != null)
				{
					subException = subException.InnerException;
					exceptionString += Environment.NewLine + Environment.NewLine + subException.Message;
				}
				// The empty _LoginUrl below then takes the error branch, but the message box is
				// skipped and the password box is enabled for the next attempt.
				_PasswordLoginMode = true;	// switch to password login without showing an error
			}
			catch (Exception ex)
			{
				_LoginUrl = null;
				exceptionString = ex.Message;
				Exception subException = ex;
				while (subException.InnerException != null)
				{
					subException = subException.InnerException;
					exceptionString += Environment.NewLine + Environment.NewLine + subException.Message;
				}
			}
			finally
			{
				if (proxy != null) { proxy.Dispose(); }
				HideWaitForm();
			}

			if (!String.IsNullOrWhiteSpace(_LoginUrl))
			{
				// launch the browser
				try
				{
					// A failure to start the browser is ignored; the user can still copy the URL
					// from the waiting page.
					Process.Start(_LoginUrl);
				}
				catch
				{
				}

				// waiting for browser...
				// wait for the timer to fire
				_TimerCheckAgentLogin.Start();

				// Disabling OK stops a second request from being created while this one is polled.
				_ButtonOK.Enabled = false;
				_ButtonOK.Text = "Wa&iting For Browser";
				_TabControl.SelectTab("_TabPageWaitingForBrowser");
			}
			else
			{
				_TabControl.SelectTab("_TabPageUserLogin");
				_TimerCheckAgentLogin.Stop();

				// display an error
				if (!_PasswordLoginMode)
				{
					MessageBox.Show(this,
						StringsEngine.DlgMonitorOptionsNewAgentEmailPasswordErrBadCreds + Environment.NewLine + Environment.NewLine + exceptionString,
						StringsEngine.DlgMonitorOptionsInvalidCredentialsCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// Enabled in both error cases, so after any failed request the password box stays
				// usable.
				_SecureTextBoxAccountPassword.Enabled = true;
				_LblAccountPassword.Enabled = true;
				UpdateUIState();
				_SecureTextBoxAccountPassword.Focus();
			}
		}
	}

	#endregion

	#region :: TimerCheckAgentLogin_Tick ::

	/// <summary>
	/// Any exception, for example a network error, skips this tick and polling goes on; statuses
	/// other than Abandoned and Completed also keep the timer running.
	/// </summary>
	private void TimerCheckAgentLogin_Tick(object sender, EventArgs e)
	{
		// make a network call to see if a result exists
		AgentRegistrationModel agentRegistration;
		try
		{
			using (var proxy = MonitorClient.CreateClient(null, null, useProxy, proxySettings, true, GetServerAddress()))
			{
				agentRegistration = proxy.GetInternalRequestResult(InteractiveRequestUniqueId);
			}
		}
		catch (Exception)
		{
			// try again on the next tick
			return;
		}
		switch (agentRegistration.Status)
		{
			case InternalRequestStatus.Abandoned:
				{
					// clean-up
					_TimerCheckAgentLogin.Stop();
					MessageBox.Show(this, StringsEngine.DlgMonitorOptionsCreateUserTimedOut, StringsEngine.DlgMonitorOptionsCreateUserTimedOutCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					// Set before Close so OnFormClosing lets the dialog shut.
					_Success = true;
					DialogResult = DialogResult.Cancel;
					Close();
					break;
				}
			case InternalRequestStatus.Completed:
				{
					// our job here is done...
					SetAuthenticated(true);
					_Success = true;
					DialogResult = DialogResult.OK;
					_TimerCheckAgentLogin.Stop();
					Close();
					break;
				}
			default:
				break;
		}
	}
	#endregion

	private void _TextBoxAccountEmail_TextChanged(object sender, EventArgs e)
	{
		UpdateUIState();
	}

	private void _TextBoxAccountPassword_TextChanged(object sender, EventArgs e)
	{
		UpdateUIState();
	}

	private void _LinkLabelWaitingPageCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		// The link sits on the waiting page, which is selected only after _LoginUrl was found
		// non-blank.
		Clipboard.SetText(_LoginUrl);
	}

	private void _ButtonCancel_Click(object sender, EventArgs e)
	{
		// Runs before the Cancel close, including Escape through CancelButton, so that close is
		// allowed.
		_Success = true;
	}

	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		// The title-bar close is also refused until _Success is true.
		e.Cancel = !_Success;
		if (_Success)
		{
			ReleaseWaitForm();
		}
	}

	private void AuthenticationForm_OnFormClosed(object sender, FormClosedEventArgs e)
	{
		if (_TimerCheckAgentLogin.Enabled)
		{
			_TimerCheckAgentLogin.Stop();
		}
		// The timer is not a designer component, so it is disposed here rather than through
		// _Components.
		_TimerCheckAgentLogin.Dispose();
	}

	private void UpdateUIState()
	{
		if (_PasswordLoginMode)
		{
			// the password is required as well
			_ButtonOK.Enabled = (_TextBoxAccountUsername.Text.Trim().Length >= 6 && _SecureTextBoxAccountPassword.Text.Trim().Length >= 6);
		}
		else
		{
			_ButtonOK.Enabled = _TextBoxAccountUsername.Text.Trim().Length >= 6;
		}
	}
}
