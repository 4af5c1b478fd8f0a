/*
 * Dialog that collects name, email, phone, a message and a priority for a support request,
 * prefilled from the last saved request. The logo and info label are shown only when configured.
 * AdjustLayout pulls every other control up over the space they leave and shrinks the form. Send
 * runs the Validating handlers, which set or clear ErrorProvider messages. Only when all five
 * fields are clear does it raise the request through CallbackEvents. On success it stores the
 * request for the next prefill and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

public sealed class SupportRequestForm : Form
{
	/// <summary>
	/// Lets RefreshIcon re-post itself to the UI thread through BeginInvoke.
	/// </summary>
	private delegate void IconRefreshCallback();

	/// <summary>
	/// This flag and the next are set only in the constructor and read by AdjustLayout. They must
	/// be assigned before it runs.
	/// </summary>
	private readonly bool hasImage;

	private readonly bool hasCustomLabel;

	private IContainer components;

	private Label messageLabel = null;

	private TextBox messageTextBox = null;

	private Button sendButton = null;

	private Button cancelButton = null;

	private Label priorityLabel = null;

	private ComboBox priorityComboBox = null;

	private Label titleLabel = null;

	private Label descriptionLabel = null;

	private PictureBox logoPictureBox;

	private Label infoLabel = null;

	private Label firstNameLabel = null;

	private TextBox firstNameTextBox = null;

	private Label emailLabel = null;

	private TextBox emailTextBox = null;

	private Label lastNameLabel = null;

	private TextBox lastNameTextBox = null;

	private Label phoneLabel = null;

	private TextBox phoneTextBox = null;

	private ErrorProvider errorProvider;

	public SupportRequestForm()
	{
		this.InitializeComponent();
		this.infoLabel.Text = Program.GetContactFooter();
		Image image = AppSettings.GetImage(this.logoPictureBox.Size.Width, this.logoPictureBox.Size.Height, false);
		if (image != null)
		{
			this.logoPictureBox.Image = image;
			this.logoPictureBox.Visible = true;
			this.hasImage = true;
		}
		else
		{
			this.logoPictureBox.Visible = false;
		}
		if (AppSettings.HasCustomLabel())
		{
			this.infoLabel.Text = AppSettings.GetStatusText();
			this.infoLabel.Visible = true;
			this.hasCustomLabel = true;
		}
		else
		{
			this.infoLabel.Visible = false;
		}
		// Index 2 maps to Normal through the default arm in OnSendClick, which handles 0 as High,
		// 1 as Medium and 3 as Low.
		this.priorityComboBox.SelectedIndex = 2;
		global::RalleZa.Types.SupportRequestNotification supportRequestNotification = AppSettings.GetSupportRequest();
		// Each field falls back to an empty string when no request is stored or that field is
		// null.
		this.firstNameTextBox.Text = ((supportRequestNotification != null) ? supportRequestNotification.FirstName : null) ?? string.Empty;
		this.lastNameTextBox.Text = ((supportRequestNotification != null) ? supportRequestNotification.LastName : null) ?? string.Empty;
		this.emailTextBox.Text = ((supportRequestNotification != null) ? supportRequestNotification.Email : null) ?? string.Empty;
		this.phoneTextBox.Text = ((supportRequestNotification != null) ? supportRequestNotification.Phone : null) ?? string.Empty;
		this.AdjustLayout();
		this.RefreshIcon();
	}

	/// <summary>
	/// Off the UI thread it queues itself and returns immediately. On the UI thread it tries up to
	/// 3 times, sleeping 100 ms after each failure. After the third failure the icon is left
	/// unchanged.
	/// </summary>
	internal void RefreshIcon()
	{
		if (base.InvokeRequired)
		{
			BeginInvoke(new IconRefreshCallback(RefreshIcon));
			return;
		}
		int num = 3;
		while (num > 0)
		{
			try
			{
				Icon = (AppSettings.IsCustomIconEnabled() ? new Icon(AppSettings.GetIconPath()) : Resources2.GetTrayIcon());
				num = 0;
			}
			catch
			{
				num--;
				Thread.Sleep(100);
			}
		}
	}

	private void OnSendClick(object sender, EventArgs e)
	{
		if (!this.ValidateForm())
		{
			MessageBox.Show(StringTable.GetString2(972452622), StringTable.GetString2(972452824), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		// The form is disabled while RaiseSupportRequest runs synchronously on the UI thread.
		// DoEvents lets it repaint as disabled first.
		Enabled = false;
		Application.DoEvents();
		global::RalleZa.Types.SupportRequestNotification supportRequestNotification = new global::RalleZa.Types.SupportRequestNotification
		{
			FirstName = this.firstNameTextBox.Text.Trim(),
			LastName = this.lastNameTextBox.Text.Trim(),
			Email = this.emailTextBox.Text.Trim(),
			Phone = this.phoneTextBox.Text.Trim(),
			RequestMessage = this.messageTextBox.Text.Trim()
		};
		int selectedIndex = this.priorityComboBox.SelectedIndex;
		// Any other index, including -1 when nothing is selected, maps to Normal.
		supportRequestNotification.RequestPriority = selectedIndex switch
		{
			0 => global::RalleZa.Types.NotificationPriority.High, 
			1 => global::RalleZa.Types.NotificationPriority.Medium, 
			3 => global::RalleZa.Types.NotificationPriority.Low, 
			_ => global::RalleZa.Types.NotificationPriority.Normal, 
		};
		global::RalleZa.Types.SupportRequestNotification supportRequestNotification2 = supportRequestNotification;
		bool flag = CallbackEvents.RaiseSupportRequest(supportRequestNotification2);
		Enabled = true;
		if (flag)
		{
			MessageBox.Show(StringTable.GetString2(972452790), StringTable.GetString2(972452824), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// Saving only after success means a failed send leaves the form open with its text and
			// keeps the stored prefill unchanged.
			AppSettings.SetSupportRequest(supportRequestNotification2);
			Close();
		}
		else
		{
			MessageBox.Show(StringTable.GetString2(972452737), StringTable.GetString2(972452824), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// ValidateChildren fires the Validating handlers of enabled children, and each sets or clears
	/// its error. The form is valid only when all five error strings are empty. Priority is never
	/// checked.
	/// </summary>
	private bool ValidateForm()
	{
		ValidateChildren(ValidationConstraints.Enabled);
		return this.errorProvider.GetError(firstNameTextBox) == string.Empty && this.errorProvider.GetError(lastNameTextBox) == string.Empty && this.errorProvider.GetError(emailTextBox) == string.Empty && this.errorProvider.GetError(phoneTextBox) == string.Empty && this.errorProvider.GetError(messageTextBox) == string.Empty;
	}

	private void OnCancelClick(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Sums the heights of the hidden header controls and moves everything below up by that amount.
	/// For example, with no image and no custom label, num is 60 + 75 = 135, every control rises
	/// 135 and the form loses 135 in height. With only the image missing, num is 60 and the visible
	/// info label also moves up 60.
	/// </summary>
	private void AdjustLayout()
	{
		int num = 0;
		if (!this.hasImage)
		{
			num += this.logoPictureBox.Size.Height;
		}
		if (!this.hasCustomLabel)
		{
			num += this.infoLabel.Size.Height;
		}
		if (num == 0)
		{
			return;
		}
		if (this.hasCustomLabel)
		{
			this.infoLabel.Location = new Point(this.infoLabel.Location.X, this.infoLabel.Location.Y - num);
		}
		this.titleLabel.Location = new Point(this.titleLabel.Location.X, this.titleLabel.Location.Y - num);
		this.descriptionLabel.Location = new Point(this.descriptionLabel.Location.X, this.descriptionLabel.Location.Y - num);
		this.firstNameLabel.Location = new Point(this.firstNameLabel.Location.X, this.firstNameLabel.Location.Y - num);
		this.firstNameTextBox.Location = new Point(this.firstNameTextBox.Location.X, this.firstNameTextBox.Location.Y - num);
		this.lastNameLabel.Location = new Point(this.lastNameLabel.Location.X, this.lastNameLabel.Location.Y - num);
		this.lastNameTextBox.Location = new Point(this.lastNameTextBox.Location.X, this.lastNameTextBox.Location.Y - num);
		this.emailLabel.Location = new Point(this.emailLabel.Location.X, this.emailLabel.Location.Y - num);
		this.emailTextBox.Location = new Point(this.emailTextBox.Location.X, this.emailTextBox.Location.Y - num);
		this.phoneLabel.Location = new Point(this.phoneLabel.Location.X, this.phoneLabel.Location.Y - num);
		this.phoneTextBox.Location = new Point(this.phoneTextBox.Location.X, this.phoneTextBox.Location.Y - num);
		this.messageLabel.Location = new Point(this.messageLabel.Location.X, this.messageLabel.Location.Y - num);
		this.messageTextBox.Location = new Point(this.messageTextBox.Location.X, this.messageTextBox.Location.Y - num);
		this.priorityLabel.Location = new Point(this.priorityLabel.Location.X, this.priorityLabel.Location.Y - num);
		this.priorityComboBox.Location = new Point(this.priorityComboBox.Location.X, this.priorityComboBox.Location.Y - num);
		this.sendButton.Location = new Point(this.sendButton.Location.X, this.sendButton.Location.Y - num);
		this.cancelButton.Location = new Point(this.cancelButton.Location.X, this.cancelButton.Location.Y - num);
		// Bottom-anchored controls are pinned to the top before the height change, so shrinking
		// the form doesn't move or resize them a second time. Their anchors are restored right
		// after.
		this.messageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		this.priorityLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		this.priorityComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		this.sendButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		Height -= num;
		this.messageTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.priorityLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.priorityComboBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.sendButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
	}

	/// <summary>
	/// A blank address sets one error. Otherwise the trimmed text is matched against a pattern from
	/// StringTable, and a match clears the error.
	/// </summary>
	private void OnEmailValidating(object sender, CancelEventArgs e)
	{
		if (string.IsNullOrWhiteSpace(this.emailTextBox.Text))
		{
			this.errorProvider.SetError(this.emailTextBox, StringTable.GetString2(972452587));
			return;
		}
		Regex regex = new Regex(StringTable.GetString2(972452531));
		if (!regex.IsMatch(this.emailTextBox.Text.Trim()))
		{
			this.errorProvider.SetError(this.emailTextBox, StringTable.GetString2(972455203));
		}
		else
		{
			this.errorProvider.SetError(this.emailTextBox, string.Empty);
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

	/// <summary>
	/// The ErrorProvider is created inside components, so Dispose releases it. The message, first
	/// name, last name and phone boxes get Validating handlers that require non-blank text.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SupportRequestForm));
		this.messageLabel = new Label();
		this.messageTextBox = new TextBox();
		this.sendButton = new Button();
		this.cancelButton = new Button();
		this.priorityLabel = new Label();
		this.priorityComboBox = new ComboBox();
		this.titleLabel = new Label();
		this.descriptionLabel = new Label();
		this.logoPictureBox = new PictureBox();
		this.infoLabel = new Label();
		this.firstNameLabel = new Label();
		this.firstNameTextBox = new TextBox();
		this.emailLabel = new Label();
		this.emailTextBox = new TextBox();
		this.lastNameLabel = new Label();
		this.lastNameTextBox = new TextBox();
		this.phoneLabel = new Label();
		this.phoneTextBox = new TextBox();
		this.errorProvider = new ErrorProvider(this.components);
		((ISupportInitialize)this.logoPictureBox).BeginInit();
		((ISupportInitialize)this.errorProvider).BeginInit();
		base.SuspendLayout();
		this.messageLabel.AutoSize = true;
		this.messageLabel.Location = new Point(13, 281);
		this.messageLabel.Name = StringTable.GetString2(972455407);
		this.messageLabel.Size = new Size(64, 14);
		this.messageLabel.TabIndex = 3;
		this.messageLabel.Text = StringTable.GetString2(972455384);

		this.messageTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.messageTextBox.Location = new Point(82, 278);
		this.messageTextBox.MaxLength = 4500;
		this.messageTextBox.Multiline = true;
		this.messageTextBox.Name = StringTable.GetString2(972452896);
		this.messageTextBox.ScrollBars = ScrollBars.Vertical;
		this.messageTextBox.Size = new Size(420, 243);
		this.messageTextBox.TabIndex = 14;
		this.messageTextBox.Validating += delegate(object s, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.messageTextBox.Text))
			{
				this.errorProvider.SetError(this.messageTextBox, StringTable.GetString2(972452419));
			}
			else
			{
				this.errorProvider.SetError(this.messageTextBox, string.Empty);
			}
		};

		this.sendButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.sendButton.Location = new Point(360, 535);
		this.sendButton.Name = StringTable.GetString2(972453205);
		this.sendButton.Size = new Size(75, 23);
		this.sendButton.TabIndex = 16;
		this.sendButton.Text = StringTable.GetString2(972455368);
		this.sendButton.UseVisualStyleBackColor = true;
		this.sendButton.Click += OnSendClick;

		this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(441, 535);
		this.cancelButton.Name = StringTable.GetString2(972455356);
		this.cancelButton.Size = new Size(75, 23);
		this.cancelButton.TabIndex = 17;
		this.cancelButton.Text = StringTable.GetString2(972455330);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += OnCancelClick;

		this.priorityLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.priorityLabel.AutoSize = true;
		this.priorityLabel.Location = new Point(12, 530);
		this.priorityLabel.Name = StringTable.GetString2(972455312);
		this.priorityLabel.Size = new Size(48, 14);
		this.priorityLabel.TabIndex = 5;
		this.priorityLabel.Text = StringTable.GetString2(972455308);
		this.priorityComboBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.priorityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.priorityComboBox.FormattingEnabled = true;
		this.priorityComboBox.Items.AddRange(new object[]
		{
			StringTable.GetString2(972455036),
			StringTable.GetString2(972455021),
			StringTable.GetString2(972454994),
			StringTable.GetString2(972454977)
		});
		this.priorityComboBox.Location = new Point(82, 527);
		this.priorityComboBox.Name = StringTable.GetString2(972454987);
		this.priorityComboBox.Size = new Size(173, 21);
		this.priorityComboBox.TabIndex = 15;
		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new global::System.Drawing.Font(StringTable.GetString2(972453151), 11f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
		this.titleLabel.Location = new Point(12, 151);
		this.titleLabel.Name = StringTable.GetString2(972454949);
		this.titleLabel.Size = new Size(113, 14);
		this.titleLabel.TabIndex = 1;
		this.titleLabel.Text = StringTable.GetString2(972453793);
		this.descriptionLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.descriptionLabel.Location = new Point(13, 166);
		this.descriptionLabel.Name = StringTable.GetString2(972454943);
		this.descriptionLabel.Size = new Size(503, 33);
		this.descriptionLabel.TabIndex = 2;
		this.descriptionLabel.Text = StringTable.GetString2(972455162);
		this.logoPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.logoPictureBox.BackgroundImageLayout = ImageLayout.None;
		this.logoPictureBox.Image = (Image)Resources2.GetPrimaryBitmap();
		this.logoPictureBox.Location = new Point(12, 12);
		this.logoPictureBox.Name = StringTable.GetString2(972453152);
		this.logoPictureBox.Size = new Size(504, 60);
		this.logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
		this.logoPictureBox.TabIndex = 8;
		this.logoPictureBox.TabStop = false;
		this.infoLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.infoLabel.Location = new Point(12, 79);
		this.infoLabel.Name = StringTable.GetString2(972453185);
		this.infoLabel.Size = new Size(504, 75);
		this.infoLabel.TabIndex = 0;
		this.firstNameLabel.AutoSize = true;
		this.firstNameLabel.Location = new Point(13, 205);
		this.firstNameLabel.Name = StringTable.GetString2(972455070);
		this.firstNameLabel.Size = new Size(74, 14);
		this.firstNameLabel.TabIndex = 9;
		this.firstNameLabel.Text = StringTable.GetString2(972455797);
		this.firstNameTextBox.Location = new Point(82, 202);
		this.firstNameTextBox.MaxLength = 20;
		this.firstNameTextBox.Name = StringTable.GetString2(972455782);
		this.firstNameTextBox.Size = new Size(164, 21);
		this.firstNameTextBox.TabIndex = 10;
		this.firstNameTextBox.Validating += delegate(object s, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.firstNameTextBox.Text))
			{
				this.errorProvider.SetError(this.firstNameTextBox, StringTable.GetString2(972452386));
			}
			else
			{
				this.errorProvider.SetError(this.firstNameTextBox, string.Empty);
			}
		};

		this.emailLabel.AutoSize = true;
		this.emailLabel.Location = new Point(13, 232);
		this.emailLabel.Name = StringTable.GetString2(972455775);
		this.emailLabel.Size = new Size(49, 14);
		this.emailLabel.TabIndex = 11;
		this.emailLabel.Text = StringTable.GetString2(972455758);
		this.emailTextBox.Location = new Point(82, 229);
		this.emailTextBox.MaxLength = 50;
		this.emailTextBox.Name = StringTable.GetString2(972455743);
		this.emailTextBox.Size = new Size(164, 21);
		this.emailTextBox.TabIndex = 12;
		this.emailTextBox.Validating += OnEmailValidating;
		this.lastNameLabel.AutoSize = true;
		this.lastNameLabel.Location = new Point(266, 205);
		this.lastNameLabel.Name = StringTable.GetString2(972455720);
		this.lastNameLabel.Size = new Size(74, 14);
		this.lastNameLabel.TabIndex = 13;
		this.lastNameLabel.Text = StringTable.GetString2(972455684);
		this.lastNameTextBox.Location = new Point(338, 202);
		this.lastNameTextBox.MaxLength = 20;
		this.lastNameTextBox.Name = StringTable.GetString2(972455926);
		this.lastNameTextBox.Size = new Size(164, 21);
		this.lastNameTextBox.TabIndex = 11;
		this.lastNameTextBox.Validating += delegate(object s, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.lastNameTextBox.Text))
			{
				this.errorProvider.SetError(this.lastNameTextBox, StringTable.GetString2(972452366));
			}
			else
			{
				this.errorProvider.SetError(this.lastNameTextBox, string.Empty);
			}
		};

		this.phoneLabel.AutoSize = true;
		this.phoneLabel.Location = new Point(266, 232);
		this.phoneLabel.Name = StringTable.GetString2(972455916);
		this.phoneLabel.Size = new Size(53, 14);
		this.phoneLabel.TabIndex = 15;
		this.phoneLabel.Text = StringTable.GetString2(972455903);
		this.phoneTextBox.Location = new Point(338, 229);
		this.phoneTextBox.MaxLength = 25;
		this.phoneTextBox.Name = StringTable.GetString2(972455885);
		this.phoneTextBox.Size = new Size(164, 21);
		this.phoneTextBox.TabIndex = 13;
		this.phoneTextBox.Validating += delegate(object s, CancelEventArgs e)
		{
			if (string.IsNullOrWhiteSpace(this.phoneTextBox.Text))
			{
				this.errorProvider.SetError(this.phoneTextBox, StringTable.GetString2(972455169));
			}
			else
			{
				this.errorProvider.SetError(this.phoneTextBox, string.Empty);
			}
		};

		this.errorProvider.ContainerControl = this;
		this.AutoScaleMode=AutoScaleMode.None;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(528, 570);
		base.Controls.Add(this.phoneTextBox);
		base.Controls.Add(this.phoneLabel);
		base.Controls.Add(this.lastNameTextBox);
		base.Controls.Add(this.lastNameLabel);
		base.Controls.Add(this.emailTextBox);
		base.Controls.Add(this.emailLabel);
		base.Controls.Add(this.firstNameTextBox);
		base.Controls.Add(this.firstNameLabel);
		base.Controls.Add(this.infoLabel);
		base.Controls.Add(this.descriptionLabel);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.priorityComboBox);
		base.Controls.Add(this.priorityLabel);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.sendButton);
		base.Controls.Add(this.messageTextBox);
		base.Controls.Add(this.messageLabel);
		base.Controls.Add(this.logoPictureBox);
		this.Font = new Font(StringTable.GetString2(972453151), 11f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.GetString2(972453122));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.GetString2(972455870);
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.GetString2(972453793);
		((ISupportInitialize)this.logoPictureBox).EndInit();
		((ISupportInitialize)this.errorProvider).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
