using System.Collections.Generic;
using System.Windows.Forms;
using RalleZa.Types;

partial class DriveSelectionForm {
  /// <summary>
  /// Required designer variable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing) {
    if (disposing && (components != null)) {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Windows Form Designer generated code

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent() {
    this.lblDrives = new System.Windows.Forms.Label();
    this.cmbHDs = new System.Windows.Forms.ComboBox();
    this.lblHint = new System.Windows.Forms.Label();
    this.btnOk = new System.Windows.Forms.Button();
    this.btnCancel = new System.Windows.Forms.Button();
    this.nUpDnFree = new System.Windows.Forms.NumericUpDown();
    this.grpLimits = new System.Windows.Forms.GroupBox();
    this.label1 = new System.Windows.Forms.Label();
    this.optPercent = new System.Windows.Forms.RadioButton();
    this.optFree = new System.Windows.Forms.RadioButton();
    this.nUpDnPercent = new System.Windows.Forms.NumericUpDown();
    this.lblPercent = new System.Windows.Forms.Label();
    this.cmbPriority = new System.Windows.Forms.ComboBox();
    ((System.ComponentModel.ISupportInitialize)(this.nUpDnFree)).BeginInit();
    this.grpLimits.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.nUpDnPercent)).BeginInit();
    this.SuspendLayout();
    // 
    // lblDrives
    // 
    this.lblDrives.AutoSize = true;
    this.lblDrives.Location = new System.Drawing.Point(23, 29);
    this.lblDrives.Name = "lblDrives";
    this.lblDrives.Size = new System.Drawing.Size(58, 13);
    this.lblDrives.TabIndex = 0;
    this.lblDrives.Text = "Drive:";
    // 
    // cmbHDs
    // 
    this.cmbHDs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cmbHDs.FormattingEnabled = true;
    this.cmbHDs.Location = new System.Drawing.Point(118, 26);
    this.cmbHDs.Name = "cmbHDs";
    this.cmbHDs.Size = new System.Drawing.Size(360, 21);
    this.cmbHDs.TabIndex = 1;
    // 
    // lblHint
    // 
    this.lblHint.AutoSize = true;
    this.lblHint.Location = new System.Drawing.Point(193, 32);
    this.lblHint.Name = "lblHint";
    this.lblHint.Size = new System.Drawing.Size(18, 13);
    this.lblHint.TabIndex = 19;
    this.lblHint.Text = "%";
    // 
    // btnOk
    // 
    this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.btnOk.Location = new System.Drawing.Point(351, 194);
    this.btnOk.Name = "btnOk";
    this.btnOk.Size = new System.Drawing.Size(75, 23);
    this.btnOk.TabIndex = 5;
    this.btnOk.Text = "OK";
    this.btnOk.UseVisualStyleBackColor = true;
    this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
    // 
    // btnCancel
    // 
    this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.btnCancel.Location = new System.Drawing.Point(432, 194);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.Size = new System.Drawing.Size(75, 23);
    this.btnCancel.TabIndex = 6;
    this.btnCancel.Text = "Cancel";
    this.btnCancel.UseVisualStyleBackColor = true;
    this.btnCancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
    // 
    // nUpDnFree
    // 
    this.nUpDnFree.Location = new System.Drawing.Point(130, 55);
    this.nUpDnFree.Maximum = new decimal(new int[] {
          1000000,
          0,
          0,
          0});
    this.nUpDnFree.Name = "nUpDnFree";
    this.nUpDnFree.Size = new System.Drawing.Size(81, 21);
    this.nUpDnFree.TabIndex = 3;
    this.nUpDnFree.Value = new decimal(new int[] {
          100,
          0,
          0,
          0});
    // 
    // grpLimits
    // 
    this.grpLimits.Controls.Add(this.label1);
    this.grpLimits.Controls.Add(this.optFree);
    this.grpLimits.Controls.Add(this.optPercent);
    this.grpLimits.Controls.Add(this.nUpDnPercent);
    this.grpLimits.Controls.Add(this.nUpDnFree);
    this.grpLimits.Controls.Add(this.lblHint);
    this.grpLimits.Location = new System.Drawing.Point(118, 53);
    this.grpLimits.Name = "grpLimits";
    this.grpLimits.Size = new System.Drawing.Size(360, 97);
    this.grpLimits.TabIndex = 2;
    this.grpLimits.TabStop = false;
    this.grpLimits.Text = "Free Space";
    // 
    // label1
    // 
    this.label1.AutoSize = true;
    this.label1.Location = new System.Drawing.Point(217, 59);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(21, 13);
    this.label1.TabIndex = 25;
    this.label1.Text = "MB";
    // 
    // optPercent
    // 
    this.optPercent.AutoSize = true;
    this.optPercent.Checked = true;
    this.optPercent.Location = new System.Drawing.Point(30, 30);
    this.optPercent.Name = "optPercent";
    this.optPercent.Size = new System.Drawing.Size(84, 17);
    this.optPercent.TabIndex = 0;
    this.optPercent.TabStop = true;
    this.optPercent.Text = "radioButton1";
    this.optPercent.UseVisualStyleBackColor = true;
    this.optPercent.CheckedChanged += new System.EventHandler(this.OptPercent_CheckedChanged);
    // 
    // optFree
    // 
    this.optFree.AutoSize = true;
    this.optFree.Location = new System.Drawing.Point(30, 57);
    this.optFree.Name = "optFree";
    this.optFree.Size = new System.Drawing.Size(86, 17);
    this.optFree.TabIndex = 2;
    this.optFree.TabStop = true;
    this.optFree.Text = "radioButton2";
    this.optFree.UseVisualStyleBackColor = true;
    this.optFree.CheckedChanged += new System.EventHandler(this.OptFree_CheckedChanged);
    // 
    // nUpDnPercent
    // 
    this.nUpDnPercent.Increment = new decimal(new int[] {
          10,
          0,
          0,
          0});
    this.nUpDnPercent.Location = new System.Drawing.Point(130, 28);
    this.nUpDnPercent.Maximum = new decimal(new int[] {
          90,
          0,
          0,
          0});
    this.nUpDnPercent.Minimum = new decimal(new int[] {
          1,
          0,
          0,
          0});
    this.nUpDnPercent.Name = "nUpDnPercent";
    this.nUpDnPercent.Size = new System.Drawing.Size(57, 21);
    this.nUpDnPercent.TabIndex = 1;
    this.nUpDnPercent.Value = new decimal(new int[] {
          15,
          0,
          0,
          0});
    // 
    // lblPercent
    // 
    this.lblPercent.AutoSize = true;
    this.lblPercent.Location = new System.Drawing.Point(23, 159);
    this.lblPercent.Name = "lblPercent";
    this.lblPercent.Size = new System.Drawing.Size(45, 13);
    this.lblPercent.TabIndex = 3;
    this.lblPercent.Text = "Priority";
    // 
    // cmbPriority
    // 
    this.cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.cmbPriority.FormattingEnabled = true;
    this.cmbPriority.Items.AddRange(new object[] {
          "High",
          "Medium",
          "Low",
          "Disabled"});
    this.cmbPriority.Location = new System.Drawing.Point(118, 156);
    this.cmbPriority.Name = "cmbPriority";
    this.cmbPriority.Size = new System.Drawing.Size(144, 21);
    this.cmbPriority.TabIndex = 4;
    // 
    // DriveSelectionForm
    // 
    this.AcceptButton = this.btnOk;
    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
    this.CancelButton = this.btnCancel;
    this.ClientSize = new System.Drawing.Size(519, 229);
    this.ControlBox = false;
    this.Controls.Add(this.cmbPriority);
    this.Controls.Add(this.lblPercent);
    this.Controls.Add(this.grpLimits);
    this.Controls.Add(this.btnOk);
    this.Controls.Add(this.btnCancel);
    this.Controls.Add(this.cmbHDs);
    this.Controls.Add(this.lblDrives);
    this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "DialogBoxHDs";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "Drives";
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
    ((System.ComponentModel.ISupportInitialize)(this.nUpDnFree)).EndInit();
    this.grpLimits.ResumeLayout(false);
    this.grpLimits.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.nUpDnPercent)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();

  }

  #endregion

  #region ===> Attributes

  private Label lblDrives;
  private ComboBox cmbHDs;
  private List<HardDrive> drives;
  private Label lblHint;
  private Button btnOk;
  private Button btnCancel;
  private NumericUpDown nUpDnFree;
  private GroupBox grpLimits;
  private RadioButton optPercent;
  private RadioButton optFree;
  private NumericUpDown nUpDnPercent;
  private Label label1;
  private bool canClose;
  private Label lblPercent;
  private ComboBox cmbPriority;
  #endregion

}
