using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalleZa.Controls;

namespace RalleZa.CommandTasks.Forms;

public partial class RebootPrompt : Form
{
    private IContainer components = null;
    private PictureBox pictureBox_infos;
    private ContextMenuStrip contextMenuStrip_snooze;
    private ProgressBar progressBar_rebootIndication;
    private Button button_reboot;
    private Label label_title;
    private RichTextBox richTextBox_description;
    private Label label_rebootIn;
    private SplitButton splitButton_moreTime;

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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(RebootPrompt));
        button_reboot = new Button();
        label_title = new Label();
        richTextBox_description = new RichTextBox();
        label_rebootIn = new Label();
        progressBar_rebootIndication = new ProgressBar();
        splitButton_moreTime = new SplitButton();
        contextMenuStrip_snooze = new ContextMenuStrip(components);
        pictureBox_infos = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)pictureBox_infos).BeginInit();
        SuspendLayout();
        // 
        // button_reboot
        // 
        button_reboot.BackColor = Color.FromArgb(250, 250, 250);
        button_reboot.FlatAppearance.BorderColor = Color.FromArgb(250, 250, 250);
        resources.ApplyResources(button_reboot, "button_reboot");
        button_reboot.Name = "button_reboot";
        button_reboot.UseVisualStyleBackColor = false;
        button_reboot.Click += SkipClicked;
        // 
        // label_title
        // 
        resources.ApplyResources(label_title, "label_title");
        label_title.Name = "label_title";
        // 
        // richTextBox_description
        // 
        richTextBox_description.BorderStyle = BorderStyle.None;
        richTextBox_description.Cursor = Cursors.Default;
        resources.ApplyResources(richTextBox_description, "richTextBox_description");
        richTextBox_description.Name = "richTextBox_description";
        richTextBox_description.ReadOnly = true;
        richTextBox_description.ShortcutsEnabled = false;
        richTextBox_description.TabStop = false;
        // 
        // label_rebootIn
        // 
        resources.ApplyResources(label_rebootIn, "label_rebootIn");
        label_rebootIn.Name = "label_rebootIn";
        // 
        // progressBar_rebootIndication
        // 
        resources.ApplyResources(progressBar_rebootIndication, "progressBar_rebootIndication");
        progressBar_rebootIndication.Maximum = 1000;
        progressBar_rebootIndication.Name = "progressBar_rebootIndication";
        progressBar_rebootIndication.Step = -1;
        progressBar_rebootIndication.Value = 1000;
        // 
        // splitButton_moreTime
        // 
        splitButton_moreTime.BackColor = Color.FromArgb(250, 250, 250);
        splitButton_moreTime.FlatAppearance.BorderColor = Color.FromArgb(250, 250, 250);
        resources.ApplyResources(splitButton_moreTime, "splitButton_moreTime");
        splitButton_moreTime.Menu = contextMenuStrip_snooze;
        splitButton_moreTime.Name = "splitButton_moreTime";
        splitButton_moreTime.UseVisualStyleBackColor = false;
        splitButton_moreTime.Click += OkClicked;
        // 
        // contextMenuStrip_snooze
        // 
        contextMenuStrip_snooze.ImageScalingSize = new Size(20, 20);
        contextMenuStrip_snooze.Name = "contextMenuStrip_snooze";
        resources.ApplyResources(contextMenuStrip_snooze, "contextMenuStrip_snooze");
        // 
        // pictureBox_infos
        // 
        pictureBox_infos.Image = global::Resources2.GetSecondaryBitmap();
        resources.ApplyResources(pictureBox_infos, "pictureBox_infos");
        pictureBox_infos.Name = "pictureBox_infos";
        pictureBox_infos.TabStop = false;
        // 
        // RebootPrompt
        // 
        AutoScaleMode = AutoScaleMode.None;
        resources.ApplyResources(this, "$this");
        ControlBox = false;
        Controls.Add(pictureBox_infos);
        Controls.Add(splitButton_moreTime);
        Controls.Add(progressBar_rebootIndication);
        Controls.Add(button_reboot);
        Controls.Add(label_title);
        Controls.Add(richTextBox_description);
        Controls.Add(label_rebootIn);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Name = "RebootPrompt";
        ShowIcon = false;
        ShowInTaskbar = false;
        ((System.ComponentModel.ISupportInitialize)pictureBox_infos).EndInit();
        ResumeLayout(false);
    }
}
