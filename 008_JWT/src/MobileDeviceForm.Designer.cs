partial class MobileDeviceForm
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobileDeviceForm));
        this.DevicesListView = new System.Windows.Forms.ListView();
        this.NameColumn = new System.Windows.Forms.ColumnHeader();
        this.DescriptionColumn = new System.Windows.Forms.ColumnHeader();
        this.DateAddedColumn = new System.Windows.Forms.ColumnHeader();
        this.EnabledColumn = new System.Windows.Forms.ColumnHeader();
        this.DeviceImageList = new System.Windows.Forms.ImageList(this.components);
        this.CloseButton = new System.Windows.Forms.Button();
        this.RefreshViewButton = new System.Windows.Forms.Button();
        this.EditAccessButton = new System.Windows.Forms.Button();
        this.ToggleAccessButton = new System.Windows.Forms.Button();
        this.RemoveDeviceButton = new System.Windows.Forms.Button();
        this.NewDeviceButton = new System.Windows.Forms.Button();
        this.EndpointColumn = new System.Windows.Forms.ColumnHeader();
        this.SuspendLayout();
        // 
        // DevicesListView
        // 
        this.DevicesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.DevicesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.NameColumn,
        this.DescriptionColumn,
        this.EndpointColumn,
        this.DateAddedColumn,
        this.EnabledColumn});
        this.DevicesListView.FullRowSelect = true;
        this.DevicesListView.HideSelection = false;
        this.DevicesListView.Location = new System.Drawing.Point(12, 12);
        this.DevicesListView.MultiSelect = false;
        this.DevicesListView.Name = "cnl";
        this.DevicesListView.Size = new System.Drawing.Size(835, 480);
        this.DevicesListView.SmallImageList = this.DeviceImageList;
        this.DevicesListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        this.DevicesListView.TabIndex = 11;
        this.DevicesListView.UseCompatibleStateImageBehavior = false;
        this.DevicesListView.View = System.Windows.Forms.View.Details;
        this.DevicesListView.SelectedIndexChanged += new System.EventHandler(this.DevicesListView_SelectedIndexChanged);
        this.DevicesListView.DoubleClick += new System.EventHandler(this.DevicesListView_DoubleClick);
        // 
        // NameColumn
        // 
        this.NameColumn.Text = "Name";
        this.NameColumn.Width = 170;
        // 
        // DescriptionColumn
        // 
        this.DescriptionColumn.Text = "Description";
        this.DescriptionColumn.Width = 335;
        // 
        // DateAddedColumn
        // 
        this.DateAddedColumn.Text = "Date Added";
        this.DateAddedColumn.Width = 100;
        // 
        // EnabledColumn
        // 
        this.EnabledColumn.Text = "Enabled";
        this.EnabledColumn.Width = 80;
        // 
        // DeviceImageList
        // 
        this.DeviceImageList.Images.AddRange(ImageResources.GetListImages(1));
        this.DeviceImageList.TransparentColor = System.Drawing.Color.Magenta;
        this.DeviceImageList.Images.SetKeyName(0, StringLookup.GetString(-1110263139));
        // 
        // CloseButton
        // 
        this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.CloseButton.Location = new System.Drawing.Point(772, 503);
        this.CloseButton.Name = "cnq";
        this.CloseButton.Size = new System.Drawing.Size(75, 23);
        this.CloseButton.TabIndex = 12;
        this.CloseButton.Text = "Close";
        this.CloseButton.UseVisualStyleBackColor = true;
        // 
        // RefreshViewButton
        // 
        this.RefreshViewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.RefreshViewButton.Location = new System.Drawing.Point(667, 503);
        this.RefreshViewButton.Name = "cnr";
        this.RefreshViewButton.Size = new System.Drawing.Size(99, 23);
        this.RefreshViewButton.TabIndex = 13;
        this.RefreshViewButton.Text = "Refresh View";
        this.RefreshViewButton.UseVisualStyleBackColor = true;
        this.RefreshViewButton.Click += new System.EventHandler(this.RefreshViewButton_Click);
        // 
        // EditAccessButton
        // 
        this.EditAccessButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.EditAccessButton.Location = new System.Drawing.Point(204, 503);
        this.EditAccessButton.Name = "cnu";
        this.EditAccessButton.Size = new System.Drawing.Size(116, 23);
        this.EditAccessButton.TabIndex = 13;
        this.EditAccessButton.Text = "Add New Item..";
        this.EditAccessButton.UseVisualStyleBackColor = true;
        this.EditAccessButton.Click += new System.EventHandler(this.EditAccessButton_Click);
        // 
        // ToggleAccessButton
        // 
        this.ToggleAccessButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.ToggleAccessButton.Location = new System.Drawing.Point(12, 503);
        this.ToggleAccessButton.Name = "cnv";
        this.ToggleAccessButton.Size = new System.Drawing.Size(90, 23);
        this.ToggleAccessButton.TabIndex = 13;
        this.ToggleAccessButton.Text = "Disable";
        this.ToggleAccessButton.UseVisualStyleBackColor = true;
        this.ToggleAccessButton.Click += new System.EventHandler(this.ToggleAccessButton_Click);
        // 
        // RemoveDeviceButton
        // 
        this.RemoveDeviceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.RemoveDeviceButton.Location = new System.Drawing.Point(108, 503);
        this.RemoveDeviceButton.Name = "cnw";
        this.RemoveDeviceButton.Size = new System.Drawing.Size(90, 23);
        this.RemoveDeviceButton.TabIndex = 13;
        this.RemoveDeviceButton.Text = "Remove";
        this.RemoveDeviceButton.UseVisualStyleBackColor = true;
        this.RemoveDeviceButton.Click += new System.EventHandler(this.RemoveDeviceButton_Click);
        // 
        // NewDeviceButton
        // 
        this.NewDeviceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.NewDeviceButton.Location = new System.Drawing.Point(545, 503);
        this.NewDeviceButton.Name = "cnx";
        this.NewDeviceButton.Size = new System.Drawing.Size(116, 23);
        this.NewDeviceButton.TabIndex = 15;
        this.NewDeviceButton.Text = "New Mobile Device";
        this.NewDeviceButton.UseVisualStyleBackColor = true;
        this.NewDeviceButton.Click += new System.EventHandler(this.NewDeviceButton_Click);
        // 
        // EndpointColumn
        // 
        this.EndpointColumn.Text = "Endpoint";
        this.EndpointColumn.Width = 120;
        // 
        // MobileDeviceForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.CloseButton;
        this.ClientSize = new System.Drawing.Size(859, 538);
        this.ControlBox = false;
        this.Controls.Add(this.NewDeviceButton);
        this.Controls.Add(this.RemoveDeviceButton);
        this.Controls.Add(this.ToggleAccessButton);
        this.Controls.Add(this.EditAccessButton);
        this.Controls.Add(this.RefreshViewButton);
        this.Controls.Add(this.CloseButton);
        this.Controls.Add(this.DevicesListView);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "MobileDevicesForm";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Mobile Devices Access - PC Monitor Service Administration";
        this.Shown += new System.EventHandler(this.MobileDeviceForm_Shown);
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ListView DevicesListView;
    private System.Windows.Forms.ColumnHeader NameColumn;
    private System.Windows.Forms.ColumnHeader DescriptionColumn;
    private System.Windows.Forms.ImageList DeviceImageList;
    private System.Windows.Forms.Button CloseButton;
    private System.Windows.Forms.Button RefreshViewButton;
    private System.Windows.Forms.ColumnHeader DateAddedColumn;
    private System.Windows.Forms.ColumnHeader EnabledColumn;
    private System.Windows.Forms.Button EditAccessButton;
    private System.Windows.Forms.Button ToggleAccessButton;
    private System.Windows.Forms.Button RemoveDeviceButton;
    private System.Windows.Forms.Button NewDeviceButton;
    private System.Windows.Forms.ColumnHeader EndpointColumn;
}
