/*
 * Shows a checkbox list of plugins for one type and returns the checked ones. The constructor
 * fills the list from the caller's plugins, each item's Tag keeping its PluginInfo, and
 * GetSelectedPlugins reads those Tags back from the checked items. The OK button is enabled only
 * while at least one item is checked, recomputed on every ItemChecked event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalleZa.Types;

public sealed class PluginSelectionForm : Form
{
    private System.ComponentModel.IContainer components;
    private ListView lstPluginsTypes;
    private ColumnHeader colName;
    private ColumnHeader colDescription;
    private ColumnHeader colClassName;
    private ImageList imgLightningIcon;
    private Button btnOk;
    private Button btnCancel;
    private Label lblTypeCaption;
    private Label lblType;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem selectAllMenuItem;
    private ToolStripMenuItem selectNoneMenuItem;
    private ColumnHeader colVersion;

    public PluginSelectionForm(string type, List<PluginInfo> plugins)
    {
        this.InitializeComponent();
        this.lblType.Text = type;
        this.LoadPlugins(plugins);
        this.UpdateOkButton();
    }

    /// <summary>
    /// Validated is set to true only on plugins that are returned; unchecked plugins are not
    /// touched.
    /// </summary>
    public List<PluginInfo> GetSelectedPlugins()
    {
        var result = new List<PluginInfo>();
        foreach (ListViewItem item in this.lstPluginsTypes.CheckedItems)
        {
            var plugin = (PluginInfo)item.Tag;
            plugin.Validated = true;
            result.Add(plugin);
        }

        return result;
    }

    /// <summary>
    /// A null list leaves the view empty and OK disabled; when exactly one plugin is loaded it is
    /// pre-checked so OK can be pressed at once.
    /// </summary>
    private void LoadPlugins(List<PluginInfo> plugins)
    {
        if (plugins != null)
        {
            foreach (var plugin in plugins)
            {
                this.AddPlugin(plugin);
            }

            if (this.lstPluginsTypes.Items.Count == 1)
            {
                this.lstPluginsTypes.Items[0].Checked = true;
            }
        }
    }

    private void AddPlugin(PluginInfo plugin)
    {
        // Sub-items follow the column order added in InitializeComponent, version then description
        // then class name; the view sorts items by name ascending.
        var item = this.lstPluginsTypes.Items.Add(plugin.Name, 0);
        item.SubItems.Add(plugin.Version);
        item.SubItems.Add(plugin.Description);
        item.SubItems.Add(plugin.ClassName);
        item.Checked = false;
        item.Tag = plugin;
    }

    private void UpdateOkButton()
    {
        this.btnOk.Enabled = this.lstPluginsTypes.CheckedItems.Count > 0;
    }

    private void OnPluginItemChecked(object sender, ItemCheckedEventArgs e)
    {
        this.UpdateOkButton();
    }

    /// <summary>
    /// Each change of Checked raises ItemChecked, so the OK button follows select all and select
    /// none.
    /// </summary>
    private void OnSelectAllClick(object sender, EventArgs e)
    {
        foreach (ListViewItem item in this.lstPluginsTypes.Items)
        {
            item.Checked = true;
        }
    }

    private void OnSelectNoneClick(object sender, EventArgs e)
    {
        foreach (ListViewItem item in this.lstPluginsTypes.Items)
        {
            item.Checked = false;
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

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginSelectionForm));
        this.lstPluginsTypes = new ListView();
        this.colName = new System.Windows.Forms.ColumnHeader();
        this.colDescription = new System.Windows.Forms.ColumnHeader();
        this.colClassName = new System.Windows.Forms.ColumnHeader();
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.selectNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.imgLightningIcon = new System.Windows.Forms.ImageList(this.components);
        this.btnOk = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.lblTypeCaption = new System.Windows.Forms.Label();
        this.lblType = new System.Windows.Forms.Label();
        this.colVersion = new System.Windows.Forms.ColumnHeader();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        this.lstPluginsTypes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.lstPluginsTypes.CheckBoxes = true;
        this.lstPluginsTypes.Columns.AddRange(new[]
        {
            this.colName,
            this.colVersion,
            this.colDescription,
            this.colClassName
        });
        this.lstPluginsTypes.ContextMenuStrip = this.contextMenu;
        this.lstPluginsTypes.FullRowSelect = true;
        this.lstPluginsTypes.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        this.lstPluginsTypes.HideSelection = false;
        this.lstPluginsTypes.Location = new System.Drawing.Point(12, 31);
        this.lstPluginsTypes.MultiSelect = false;
        this.lstPluginsTypes.Name = "lstPluginsTypes";
        this.lstPluginsTypes.Size = new System.Drawing.Size(914, 547);
        this.lstPluginsTypes.SmallImageList = this.imgLightningIcon;
        this.lstPluginsTypes.Sorting = SortOrder.Ascending;
        this.lstPluginsTypes.TabIndex = 0;
        this.lstPluginsTypes.UseCompatibleStateImageBehavior = false;
        this.lstPluginsTypes.View = System.Windows.Forms.View.Details;
        this.lstPluginsTypes.ItemChecked += new ItemCheckedEventHandler(this.OnPluginItemChecked);
        this.colName.Text = "Plugin Name";
        this.colName.Width = 200;
        this.colDescription.Text = "Class Name";
        this.colDescription.Width = 440;
        this.colClassName.Text = "Version";
        this.colClassName.Width = 190;
        this.contextMenu.Items.AddRange(new ToolStripItem[]
        {
            this.selectAllMenuItem,
            this.selectNoneMenuItem
        });
        this.contextMenu.Name = "_contextMenu";
        this.contextMenu.Size = new System.Drawing.Size(165, 70);
        this.selectAllMenuItem.Name = "selectAllCheckBoxesCTRLAToolStripMenuItem";
        this.selectAllMenuItem.ShortcutKeys = Keys.Control | Keys.A;
        this.selectAllMenuItem.Size = new System.Drawing.Size(164, 22);
        this.selectAllMenuItem.Text = "Select all (CTRL+A)";
        this.selectAllMenuItem.Click += new EventHandler(this.OnSelectAllClick);
        this.selectNoneMenuItem.Name = "selectNoneToolStripMenuItem";
        this.selectNoneMenuItem.Size = new System.Drawing.Size(164, 22);
        this.selectNoneMenuItem.Text = "Select none";
        this.selectNoneMenuItem.Click += new EventHandler(this.OnSelectNoneClick);
        this.imgLightningIcon.Images.AddRange(ImageResources.GetListImages(1));
        this.imgLightningIcon.TransparentColor = System.Drawing.Color.Magenta;
        this.imgLightningIcon.Images.SetKeyName(0, "onDemand_1-01.ico");
        this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOk.DialogResult = DialogResult.OK;
        this.btnOk.Location = new System.Drawing.Point(770, 591);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 23);
        this.btnOk.TabIndex = 6;
        this.btnOk.Text = "&OK";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.DialogResult = DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(851, 591);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 7;
        this.btnCancel.Text = "&Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.lblTypeCaption.AutoSize = true;
        this.lblTypeCaption.Location = new System.Drawing.Point(12, 9);
        this.lblTypeCaption.Name = "label1";
        this.lblTypeCaption.Size = new System.Drawing.Size(27, 13);
        this.lblTypeCaption.TabIndex = 8;
        this.lblTypeCaption.Text = "Type";
        this.lblType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblType.Location = new System.Drawing.Point(45, 9);
        this.lblType.Name = "lblType";
        this.lblType.Size = new System.Drawing.Size(881, 14);
        this.lblType.TabIndex = 8;
        this.lblType.Text = "Label";
        this.colVersion.Text = "Version";
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(938, 626);
        this.ControlBox = false;
        this.Controls.Add(this.lblType);
        this.Controls.Add(this.lblTypeCaption);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.lstPluginsTypes);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PluginPicker";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Plugin Picker";
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
