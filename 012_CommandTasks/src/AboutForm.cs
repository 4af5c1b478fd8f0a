/*
 * Shows a fixed-size modal about box with a logo and an info label. The logo is replaced by a
 * configured image when one exists, and the OK button closes the dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class AboutForm : Form
{
	private IContainer components;

	private Button okButton = null;

	private Label infoLabel = null;

	private PictureBox logoPictureBox;

	public AboutForm()
	{
		InitializeComponent();
		this.infoLabel.Text = Program.GetContactFooter();
		Image image = AppSettings.GetImage(this.logoPictureBox.Size.Width, this.logoPictureBox.Size.Height, true);
		if (image != null)
		{
			this.logoPictureBox.Image = image;
		}
		this.infoLabel.Text = (AppSettings.HasCustomLabel() ? AppSettings.GetStatusText() : (global::RalleZa.GlobalBrandConfig.Instance.PublisherCopyright + StringTable.GetString2(972453233)));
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
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AboutForm));
		this.okButton = new Button();
		this.infoLabel = new Label();
		this.logoPictureBox = new PictureBox();
		((ISupportInitialize)this.logoPictureBox).BeginInit();
		base.SuspendLayout();
		this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new global::System.Drawing.Point(299, 157);
		this.okButton.Name = StringTable.GetString2(972453205);
		this.okButton.Size = new global::System.Drawing.Size(75, 23);
		this.okButton.TabIndex = 62;
		this.okButton.Text = StringTable.GetString2(972453215);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += delegate
		{
			Close();
		};
		this.infoLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.infoLabel.Location = new global::System.Drawing.Point(12, 79);
		this.infoLabel.Name = StringTable.GetString2(972453185);
		this.infoLabel.Size = new global::System.Drawing.Size(364, 75);
		this.infoLabel.TabIndex = 63;
		this.logoPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.logoPictureBox.BackgroundImageLayout = ImageLayout.None;
		this.logoPictureBox.Image = (Image)Resources2.GetPrimaryBitmap();
		this.logoPictureBox.Location = new global::System.Drawing.Point(12, 12);
		this.logoPictureBox.Name = StringTable.GetString2(972453152);
		this.logoPictureBox.Size = new global::System.Drawing.Size(364, 60);
		this.logoPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
		this.logoPictureBox.TabIndex = 64;
		this.logoPictureBox.TabStop = false;
		base.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);
		this.AutoScaleMode=AutoScaleMode.Dpi;
		base.CancelButton = this.okButton;
		base.ClientSize = new global::System.Drawing.Size(386, 192);
		base.Controls.Add(this.infoLabel);
		base.Controls.Add(this.logoPictureBox);
		base.Controls.Add(this.okButton);
		this.Font = new global::System.Drawing.Font(StringTable.GetString2(972453151), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.GetString2(972453122));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringTable.GetString2(972453373);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.GetString2(972453373);
		((ISupportInitialize)this.logoPictureBox).EndInit();
		base.ResumeLayout(false);
	}
}
