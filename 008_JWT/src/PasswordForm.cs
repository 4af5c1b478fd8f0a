/*
 * Prompts for an account password and lets the dialog close only after a match or a cancel. Typed
 * text is accepted when it equals either the runtime account password or the SecureString given to
 * the constructor, and each of those needs six or more characters. The OK click runs this check
 * and stores the result in _isClosed, which OnFormClosing reads to cancel any other close request.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using RalleZa.Configuration;
using RalleZa.Service.Configuration;

/// <summary>
/// Provies a form to prompt users for their account password.
/// </summary>
public sealed class PasswordForm : Form
{
	#region Fields

	/// <summary>
	/// While false, OnFormClosing cancels every close request; a successful match or Cancel sets
	/// it.
	/// </summary>
	private bool _isClosed;
	private SecureString _storedPassword;
	private IContainer components;
	private PictureBox _iconPicture;
	private Label _passwordLabel;
	private TextBox _passwordInput;
	private Button _okButton;
	private Button _cancelButton;
	private Label _messageLabel;

	#endregion

	#region Constructors

	public PasswordForm(SecureString password)
	{
		InitializeComponent();

		Text = StringLookup.GetString(-1110263405);
		_storedPassword = password;
		ActiveControl = _passwordInput;
	}
	#endregion

	#region Methods

	private void OnButtonPress(object sender, EventArgs e)
	{
		_isClosed = TryAccessPassword();
	}

	private bool TryAccessPassword()
	{
		if (RuntimeSettings.AccountPassword != null && RuntimeSettings.AccountPassword.Length >= 6 && _passwordInput.Text == RuntimeSettings.AccountPassword)
		{
			return true;
		}

		if (_storedPassword.Length >= 6 && _passwordInput.Text == SecureTextBox.GetSecureText(_storedPassword))
		{
			return true;
		}

		// Clearing the box also disables OK again through OnInputChanged.
		_passwordInput.Text = string.Empty;
		_passwordInput.Focus();
		MessageBox.Show(StringLookup.GetString(-1110263321), StringLookup.GetString(-1110263238), MessageBoxButtons.OK, MessageBoxIcon.Error);
		return false;
	}

	private void OnCancelButtonClick(object sender, EventArgs e)
	{
		_isClosed = true;
	}

	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		e.Cancel = !_isClosed;
	}

	private void OnInputChanged(object sender, EventArgs e)
	{
		// Six mirrors the minimum length TryAccessPassword demands.
		_okButton.Enabled = _passwordInput.Text.Length >= 6;
	}

	#endregion

	#region Designer

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this._iconPicture = new PictureBox();
		this._passwordLabel = new Label();
		this._passwordInput = new TextBox();
		this._okButton = new Button();
		this._cancelButton = new Button();
		this._messageLabel = new Label();
		((ISupportInitialize)this._iconPicture).BeginInit();
		this.SuspendLayout();
		// 
		// _iconPicture
		// 
		this._iconPicture.Image = ImageResources.GetLockImage();
		this._iconPicture.Location = new Point(12, 12);
		this._iconPicture.Name = StringLookup.GetString(-1110263353);
		this._iconPicture.Size = new Size(32, 32);
		this._iconPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		this._iconPicture.TabIndex = 0;
		this._iconPicture.TabStop = false;
		// 
		// _passwordLabel
		// 
		this._passwordLabel.AutoSize = true;
		this._passwordLabel.Location = new Point(67, 70);
		this._passwordLabel.Name = StringLookup.GetString(-1110262645);
		this._passwordLabel.Size = new Size(99, 13);
		this._passwordLabel.TabIndex = 0;
		this._passwordLabel.Text = StringLookup.GetString(-1110263343);
		// 
		// _passwordInput
		// 
		this._passwordInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this._passwordInput.Location = new Point(172, 67);
		this._passwordInput.MaxLength = 25;
		this._passwordInput.Name = StringLookup.GetString(-1110262594);
		this._passwordInput.PasswordChar = '*';
		this._passwordInput.Size = new Size(171, 21);
		this._passwordInput.TabIndex = 1;
		this._passwordInput.UseSystemPasswordChar = true;
		this._passwordInput.TextChanged += OnInputChanged;
		// 
		// _okButton
		// 
		this._okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this._okButton.DialogResult = DialogResult.OK;
		this._okButton.Enabled = false;
		this._okButton.Location = new Point(268, 112);
		this._okButton.Name = StringLookup.GetString(-1110263282);
		this._okButton.Size = new Size(75, 23);
		this._okButton.TabIndex = 5;
		this._okButton.Text = StringLookup.GetString(-1110263768);
		this._okButton.UseVisualStyleBackColor = true;
		this._okButton.Click += OnButtonPress;
		// 
		// _cancelButton
		// 
		this._cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this._cancelButton.DialogResult = DialogResult.Cancel;
		this._cancelButton.Location = new Point(349, 112);
		this._cancelButton.Name = StringLookup.GetString(-1110263172);
		this._cancelButton.Size = new Size(75, 23);
		this._cancelButton.TabIndex = 6;
		this._cancelButton.Text = StringLookup.GetString(-1110262731);
		this._cancelButton.UseVisualStyleBackColor = true;
		this._cancelButton.Click += OnCancelButtonClick;
		// 
		// _messageLabel
		// 
		this._messageLabel.Location = new Point(53, 14);
		this._messageLabel.Name = StringLookup.GetString(-1110262986);
		this._messageLabel.Size = new Size(354, 33);
		this._messageLabel.TabIndex = 7;
		this._messageLabel.Text = StringLookup.GetString(-1110263758);
		// 
		// PasswordForm
		// 
		this.AcceptButton = this._okButton;
		this.AutoScaleDimensions = new SizeF(96F, 96F);
		this.AutoScaleMode = AutoScaleMode.Dpi;
		this.CancelButton = this._cancelButton;
		this.ClientSize = new Size(436, 147);
		this.ControlBox = false;
		this.Controls.Add(this._messageLabel);
		this.Controls.Add(this._okButton);
		this.Controls.Add(this._cancelButton);
		this.Controls.Add(this._passwordInput);
		this.Controls.Add(this._passwordLabel);
		this.Controls.Add(this._iconPicture);
		this.Font = new Font(StringLookup.GetString(-1110263469), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringLookup.GetString(-1110263680);
		this.ShowInTaskbar = false;
		this.SizeGripStyle = SizeGripStyle.Hide;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringLookup.GetString(-1110263653);
		this.FormClosing += OnFormClosing;
		((ISupportInitialize)this._iconPicture).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}
