/*
 * Runs one module installation through a ModuleDownloader and reflects its events in a borderless
 * progress window. The constructor subscribes to the downloader's complete, fail and progress
 * events, then calls the bool overload of OnInstallModuleComplete. That overload either reports
 * the module as already installed or starts InstallModule. Handlers check InvokeRequired and use
 * Invoke when raised off the UI thread. Closing the form raises FormClosing, where
 * ClearDownloaderRef unsubscribes, disposes the downloader and sets _isClosed, after which late
 * events are dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalleZa.Service.Configuration;
using RalleZa.Types;

/// <summary>
/// Manages data for the install module.
/// </summary>
public sealed class ProgressForm : Form
{
    #region Fields

    private readonly ModuleDownloader _downloader;
    private readonly ServerModuleType _moduleType;
    /// <summary>
    /// Set once ClearDownloaderRef has released the downloader; the downloader event handlers
    /// return early when it is true.
    /// </summary>
    private bool _isClosed;
    private IContainer components;
    private Label _textLabel;
    private ProgressBar _progressBar;
    private Button _cancelButton;
    private Label _progressLabel;
    private Panel _mainPanel;
    private Panel _headerPanel;
    private PictureBox _logoPicture;

    #endregion

    #region Constructors

    public ProgressForm(ServerModuleType type, ModuleDownloader downloader, bool overwriteNewer)
    {
        InitializeComponent();

        if (downloader == null)
        {
            throw new ArgumentNullException(StringLookup.GetString(-1110276029));
        }

        this._downloader = downloader;
        this._downloader.OnInstallComplete += OnInstallModuleComplete;
        this._downloader.OnInstallFail += OnInstallModuleFail;
        this._downloader.OnInstallProgressChanged += OnInstallModuleProgressChanged;

        this._moduleType = type;

        // Called only after all three subscriptions exist, so events raised during InstallModule
        // already reach this form.
        OnInstallModuleComplete(overwriteNewer);
    }
    #endregion

    #region Commands

    /// <summary>
    /// Starts with a marquee bar because no step count is known yet; the first progress event
    /// switches it to Blocks. A true IsModuleInstalled result, or a false return from
    /// InstallModule, shows a message and triggers Cancel.
    /// </summary>
    private void OnInstallModuleComplete(bool overwriteNewer)
    {
        _progressLabel.Text = StringLookup.GetString(-1110276012);
        _progressBar.Style = ProgressBarStyle.Marquee;
        Text = _textLabel.Text = string.Format(StringLookup.GetString(-1110275927), _moduleType.Name);

        if (_downloader.IsModuleInstalled(_moduleType, overwriteNewer, false))
        {
            MessageBox.Show(string.Format(StringLookup.GetString(-1110275955), _moduleType.Name));
            _cancelButton.PerformClick();
        }
        else
        {
            if (!_downloader.InstallModule(_moduleType))
            {
                MessageBox.Show(string.Format(StringLookup.GetString(-1110275853), _moduleType.Name));
                _cancelButton.PerformClick();
            }
        }
    }

    /// <summary>
    /// The flag makes unsubscribing and Dispose happen at most once, even if FormClosing is raised
    /// again.
    /// </summary>
    private void ClearDownloaderRef()
    {
        if (_isClosed)
        {
            return;
        }

        if (_downloader != null)
        {
            _downloader.OnInstallComplete -= OnInstallModuleComplete;
            _downloader.OnInstallFail -= OnInstallModuleFail;
            _downloader.OnInstallProgressChanged -= OnInstallModuleProgressChanged;
            _downloader.Dispose();
        }

        _isClosed = true;
    }

    #endregion

    #region Event Handlers

    private void OnInstallModuleComplete(object sender, EventArgs e)
    {
        if (Visible)
        {
            BringToFront();
        }
    }

    /// <summary>
    /// FormClosing handler: it never sets Cancel, it only releases the downloader.
    /// </summary>
    private void OnInstallModuleComplete(object sender, FormClosingEventArgs e)
    {
        ClearDownloaderRef();
    }

    private void OnCancelButtonClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The message uses the form's own _moduleType rather than the ModuleType argument, and appends
    /// the download URL only when the downloader returns a non-blank one.
    /// </summary>
    private void OnInstallModuleFail(ServerModuleType ModuleType, Exception Error)
    {
        if (_isClosed)
        {
            return;
        }

        string downloadUrl = _downloader.GetServerModuleDownloadURL(_moduleType);
        string errorDetails = string.Format(StringLookup.GetString(-1110276314), _moduleType.Name, Error.Message);

        if (!string.IsNullOrWhiteSpace(downloadUrl))
        {
            errorDetails += StringLookup.GetString(-1110276254) +
                            downloadUrl;
        }

        MessageBox.Show(errorDetails, StringLookup.GetString(-1110263405), MessageBoxButtons.OK, MessageBoxIcon.Error);

        if (InvokeRequired)
        {
            Invoke((Action)(() => _cancelButton.PerformClick()));
        }
        else
        {
            _cancelButton.PerformClick();
        }
    }

    private void OnInstallModuleProgressChanged(string Step, int Progress)
    {
        if (_isClosed)
        {
            return;
        }

        // The bar keeps the default range of 0 to 100, so Progress must lie in it; a value of 150,
        // for example, makes ProgressBar.Value throw ArgumentOutOfRangeException.
        if (InvokeRequired)
        {
            Invoke((Action)(() =>
            {
                _progressBar.Style = ProgressBarStyle.Blocks;
                _progressBar.Value = Progress;
                _progressLabel.Text = Step;
            }));
        }
        else
        {
            _progressBar.Style = ProgressBarStyle.Blocks;
            _progressBar.Value = Progress;
            _progressLabel.Text = Step;
        }
    }

    private void OnInstallModuleComplete(ServerModuleType ModuleType)
    {
        if (_isClosed)
        {
            return;
        }

        if (InvokeRequired)
        {
            // Invoke blocks the raising thread until Close, and with it ClearDownloaderRef, has
            // run on the UI thread.
            Invoke((Action)Close);
        }
        else
        {
            Close();
        }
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
        this._textLabel = new Label();
        this._progressBar = new ProgressBar();
        this._cancelButton = new Button();
        this._progressLabel = new Label();
        this._mainPanel = new Panel();
        this._headerPanel = new Panel();
        this._logoPicture = new PictureBox();
        this._mainPanel.SuspendLayout();
        this._headerPanel.SuspendLayout();
        ((ISupportInitialize)this._logoPicture).BeginInit();
        this.SuspendLayout();
        // 
        // _textLabel
        // 
        this._textLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._textLabel.AutoSize = true;
        this._textLabel.Font = new Font(StringLookup.GetString(-1110263469), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this._textLabel.Location = new Point(12, 65);
        this._textLabel.Name = StringLookup.GetString(-1110276239);
        this._textLabel.Size = new Size(175, 13);
        this._textLabel.TabIndex = 0;
        this._textLabel.Text = StringLookup.GetString(-1110276288);
        // 
        // _progressBar
        // 
        this._progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this._progressBar.Location = new Point(12, 81);
        this._progressBar.MarqueeAnimationSpeed = 30;
        this._progressBar.Name = StringLookup.GetString(-1110276183);
        this._progressBar.Size = new Size(382, 23);
        this._progressBar.TabIndex = 1;
        // 
        // _cancelButton
        // 
        this._cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this._cancelButton.DialogResult = DialogResult.Cancel;
        this._cancelButton.Location = new Point(319, 124);
        this._cancelButton.Name = StringLookup.GetString(-1110276165);
        this._cancelButton.Size = new Size(75, 23);
        this._cancelButton.TabIndex = 2;
        this._cancelButton.Text = StringLookup.GetString(-1110262731);
        this._cancelButton.UseVisualStyleBackColor = true;
        this._cancelButton.Click += OnCancelButtonClick;
        // 
        // _progressLabel
        // 
        this._progressLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this._progressLabel.AutoSize = true;
        this._progressLabel.Location = new Point(9, 129);
        this._progressLabel.Name = StringLookup.GetString(-1110276213);
        this._progressLabel.Size = new Size(195, 13);
        this._progressLabel.TabIndex = 3;
        this._progressLabel.Text = StringLookup.GetString(-1110276121);
        // 
        // _mainPanel
        // 
        this._mainPanel.BackColor = SystemColors.Control;
        this._mainPanel.BackgroundImageLayout = ImageLayout.None;
        this._mainPanel.BorderStyle = BorderStyle.FixedSingle;
        this._mainPanel.Controls.Add(this._textLabel);
        this._mainPanel.Controls.Add(this._progressBar);
        this._mainPanel.Controls.Add(this._progressLabel);
        this._mainPanel.Controls.Add(this._headerPanel);
        this._mainPanel.Controls.Add(this._cancelButton);
        this._mainPanel.Dock = DockStyle.Fill;
        this._mainPanel.Location = new Point(0, 0);
        this._mainPanel.Name = StringLookup.GetString(-1110276150);
        this._mainPanel.Size = new Size(408, 161);
        this._mainPanel.TabIndex = 4;
        // 
        // _headerPanel
        // 
        this._headerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this._headerPanel.BackColor = Color.WhiteSmoke;
        this._headerPanel.Controls.Add(this._logoPicture);
        this._headerPanel.Location = new Point(-1, -1);
        this._headerPanel.Name = StringLookup.GetString(-1110276135);
        this._headerPanel.Size = new Size(419, 56);
        this._headerPanel.TabIndex = 2;
        // 
        // _logoPicture
        // 
        this._logoPicture.Image = ImageResources.GetHeaderImage();
        this._logoPicture.Location = new Point(9, 9);
        this._logoPicture.Name = StringLookup.GetString(-1110276564);
        this._logoPicture.Size = new Size(140, 38);
        this._logoPicture.SizeMode = PictureBoxSizeMode.AutoSize;
        this._logoPicture.TabIndex = 1;
        this._logoPicture.TabStop = false;
        // 
        // ProgressForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(408, 161);
        this.ControlBox = false;
        this.Controls.Add(this._mainPanel);
        this.Font = new Font(StringLookup.GetString(-1110263469), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.FormBorderStyle = FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringLookup.GetString(-1110276552);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringLookup.GetString(-1110276591);
        this.FormClosing += OnInstallModuleComplete;
        this.VisibleChanged += OnInstallModuleComplete;
        this._mainPanel.ResumeLayout(false);
        this._mainPanel.PerformLayout();
        this._headerPanel.ResumeLayout(false);
        this._headerPanel.PerformLayout();
        ((ISupportInitialize)this._logoPicture).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
