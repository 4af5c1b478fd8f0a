sealed partial class MobileDeviceAccessForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileDeviceAccessForm));
        this.lbl_Name = new System.Windows.Forms.Label();
        this.lbl_Description = new System.Windows.Forms.Label();
        this.lvw_DeviceMapping = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.cms_Actions = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.unselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.btn_Ok = new System.Windows.Forms.Button();
        this.btn_Cancel = new System.Windows.Forms.Button();
        this.ddl_Access = new System.Windows.Forms.ComboBox();
        this.lbl_AllAccess = new System.Windows.Forms.Label();
        this.cms_Actions.SuspendLayout();
        this.SuspendLayout();
        // 
        // lbl_Name
        // 
        this.lbl_Name.AutoSize = true;
        this.lbl_Name.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Name.Location = new System.Drawing.Point(9, 10);
        this.lbl_Name.Name = "lbl_Name";
        this.lbl_Name.Size = new System.Drawing.Size(120, 18);
        this.lbl_Name.TabIndex = 1;
        this.lbl_Name.Text = "Modify Access :";
        // 
        // lbl_Description
        // 
        this.lbl_Description.AutoSize = true;
        this.lbl_Description.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Description.Location = new System.Drawing.Point(9, 28);
        this.lbl_Description.Name = "lbl_Description";
        this.lbl_Description.Size = new System.Drawing.Size(122, 16);
        this.lbl_Description.TabIndex = 1;
        this.lbl_Description.Text = "Mobile Device Name";
        // 
        // lvw_DeviceMapping
        // 
        this.lvw_DeviceMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lvw_DeviceMapping.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3,
        this.columnHeader4});
        this.lvw_DeviceMapping.ContextMenuStrip = this.cms_Actions;
        this.lvw_DeviceMapping.Enabled = false;
        this.lvw_DeviceMapping.FullRowSelect = true;
        this.lvw_DeviceMapping.HideSelection = false;
        this.lvw_DeviceMapping.Location = new System.Drawing.Point(12, 51);
        this.lvw_DeviceMapping.Name = "lvw_DeviceMapping";
        this.lvw_DeviceMapping.Size = new System.Drawing.Size(799, 469);
        this.lvw_DeviceMapping.SmallImageList = this.imageList1;
        this.lvw_DeviceMapping.Sorting = System.Windows.Forms.SortOrder.Ascending;
        this.lvw_DeviceMapping.TabIndex = 14;
        this.lvw_DeviceMapping.UseCompatibleStateImageBehavior = false;
        this.lvw_DeviceMapping.View = System.Windows.Forms.View.Details;
        this.lvw_DeviceMapping.SelectedIndexChanged += new System.EventHandler(this.lvw_DeviceMapping_SelectedIndexChanged);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "Computer Name";
        this.columnHeader1.Width = 230;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Description";
        this.columnHeader2.Width = 220;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = "Group";
        this.columnHeader3.Width = 170;
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = "Access";
        this.columnHeader4.Width = 150;
        // 
        // cms_Actions
        // 
        this.cms_Actions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.selectAllToolStripMenuItem,
        this.unselectAllToolStripMenuItem});
        this.cms_Actions.Name = "cms_Actions";
        this.cms_Actions.Size = new System.Drawing.Size(165, 48);
        // 
        // selectAllToolStripMenuItem
        // 
        this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
        this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
        this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
        this.selectAllToolStripMenuItem.Text = "Select All";
        this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
        // 
        // unselectAllToolStripMenuItem
        // 
        this.unselectAllToolStripMenuItem.Name = "unselectAllToolStripMenuItem";
        this.unselectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
        this.unselectAllToolStripMenuItem.Text = "Unselect All";
        this.unselectAllToolStripMenuItem.Click += new System.EventHandler(this.unselectAllToolStripMenuItem_Click);
        // 
        // imageList1
        // 
        this.imageList1.Images.AddRange(ImageResources.GetListImages(1));
        this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
        this.imageList1.Images.SetKeyName(0, "ComputerKey_16x.png");
        // 
        // btn_Ok
        // 
        this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btn_Ok.Location = new System.Drawing.Point(655, 526);
        this.btn_Ok.Name = "btn_Ok";
        this.btn_Ok.Size = new System.Drawing.Size(75, 23);
        this.btn_Ok.TabIndex = 19;
        this.btn_Ok.Text = "Ok";
        this.btn_Ok.UseVisualStyleBackColor = true;
        this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
        // 
        // btn_Cancel
        // 
        this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btn_Cancel.Location = new System.Drawing.Point(736, 526);
        this.btn_Cancel.Name = "btn_Cancel";
        this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
        this.btn_Cancel.TabIndex = 20;
        this.btn_Cancel.Text = "Cancel";
        this.btn_Cancel.UseVisualStyleBackColor = true;
        this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
        // 
        // ddl_Access
        // 
        this.ddl_Access.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.ddl_Access.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ddl_Access.FormattingEnabled = true;
        this.ddl_Access.Items.AddRange(new object[] {
        "Add",
        "Modify",
        "Deny"});
        this.ddl_Access.Location = new System.Drawing.Point(87, 526);
        this.ddl_Access.Name = "ddl_Access";
        this.ddl_Access.Size = new System.Drawing.Size(133, 21);
        this.ddl_Access.TabIndex = 22;
        this.ddl_Access.SelectedIndexChanged += new System.EventHandler(this.ddl_Access_SelectedIndexChanged);
        // 
        // lbl_AllAccess
        // 
        this.lbl_AllAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.lbl_AllAccess.AutoSize = true;
        this.lbl_AllAccess.Location = new System.Drawing.Point(12, 529);
        this.lbl_AllAccess.Name = "lbl_AllAccess";
        this.lbl_AllAccess.Size = new System.Drawing.Size(69, 13);
        this.lbl_AllAccess.TabIndex = 23;
        this.lbl_AllAccess.Text = "All Computers";
        // 
        // MobileDeviceAccessPolicy
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(823, 561);
        this.ControlBox = false;
        this.Controls.Add(this.lbl_AllAccess);
        this.Controls.Add(this.ddl_Access);
        this.Controls.Add(this.btn_Ok);
        this.Controls.Add(this.btn_Cancel);
        this.Controls.Add(this.lvw_DeviceMapping);
        this.Controls.Add(this.lbl_Description);
        this.Controls.Add(this.lbl_Name);
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MobileDeviceAccessPolicy";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Configure Device Access";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MobileDeviceAccessForm_FormClosing);
        this.Shown += new System.EventHandler(this.MobileDeviceAccessForm_Shown);
        this.cms_Actions.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lbl_Name;
    private System.Windows.Forms.Label lbl_Description;
    private System.Windows.Forms.ListView lvw_DeviceMapping;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.Button btn_Ok;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.ContextMenuStrip cms_Actions;
    private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem unselectAllToolStripMenuItem;
    private System.Windows.Forms.ComboBox ddl_Access;
    private System.Windows.Forms.Label lbl_AllAccess;
}
