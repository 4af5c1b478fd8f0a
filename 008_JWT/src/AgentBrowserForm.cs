/*
 * Shows a modal dialog that lets the user pick one SNMP variable from a tree built out of a
 * crawler's results for an agent. Initialize does one of two things: if the crawler already holds
 * variables it fills the tree at once, and if not it subscribes to the crawler's events, shows a
 * "Loading..." node and starts a crawl. Crawler callbacks are moved onto the UI thread before they
 * rebuild the tree. After the tree is built, the folder holding the default OID is expanded and
 * the matching leaf is selected. Callers read the choice through GetSelectedOid and
 * GetSelectedVariableType once the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

/// <summary>
/// Allow the user to select a OID
/// </summary>
public sealed class AgentBrowserForm : Form
{
    #region fields

    private RalleZa.Types.SNMPConfigAgent agent = null;
    private RalleZa.SNMP.Crawler crawler = null;
    /// <summary>
    /// Kept so the selection can be restored after a crawl that finishes later, in OnCrawlFinished.
    /// </summary>
    private string default_oid = null;

    private IContainer components = null;
    private Button btnCancel;
    private Button btnOk;
    private ImageList imageList;
    private TreeView tvOID;
    private TextBox lbAgent;
    private Label lblAgent;

    #endregion

    #region constructor and destructor

    public AgentBrowserForm
    (
        RalleZa.Types.SNMPConfigAgent agent,
        RalleZa.SNMP.Crawler crawler,
        string default_oid

    )
    {
        // The controls must exist before Initialize runs, because it writes into lbAgent and
        // tvOID.
        InitializeComponent();

        Initialize(agent, crawler, default_oid);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
    #region methods

    /// <summary>
    /// Return the selected OID
    /// </summary>
    /// <returns></returns>
    public string GetSelectedOid()
    {
        // Only leaf nodes carry an AgentVariableValue in Tag. Folder nodes and the loading node
        // have no Tag, so selecting them yields an empty string.
        if (this.tvOID.SelectedNode != null && this.tvOID.SelectedNode.Tag is RalleZa.SNMP.ValueObjects.AgentVariableValue)
        {
            var variable_value = this.tvOID.SelectedNode.Tag as RalleZa.SNMP.ValueObjects.AgentVariableValue;

            return variable_value.Oid.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// return the selected oid variable type
    /// </summary>
    /// <returns></returns>
    public RalleZa.Types.SNMPConfigVariableType GetSelectedVariableType()
    {
        if (this.tvOID.SelectedNode != null && this.tvOID.SelectedNode.Tag is RalleZa.SNMP.ValueObjects.AgentVariableValue)
        {
            var variable_value = this.tvOID.SelectedNode.Tag as RalleZa.SNMP.ValueObjects.AgentVariableValue;

            // Maps the crawler's value type onto the configuration enum. A selection that is not a
            // variable gives UNKNOWN.
            return RalleZa.SNMP.Helper.ConvertVariableType(variable_value.Type);
        }

        return RalleZa.Types.SNMPConfigVariableType.UNKNOWN;
    }

    /// <summary>
    /// Try to find the default OID
    /// </summary>
    /// <param name="oid"></param>
    private void FindDefaultOID(string oid)
    {
        // A blank default OID leaves the tree untouched and nothing selected.
        if (string.IsNullOrWhiteSpace(oid)) { return; }

        // A leading dot is dropped so the segments line up with the folder names, which
        // FindRootNodeByName builds the same way.
        var the_oid = oid.Trim(); if (the_oid.StartsWith(".")) { the_oid = the_oid.Substring(1); }

        string[] parts = the_oid.Split('.');

        TreeNode node = null;

        TreeNodeCollection tree_nodes = this.tvOID.Nodes;

        // Walks every segment except the last, so node ends as the folder that holds the leaves.
        // For example, "1.3.6.1.2.1" descends 1 > 3 > 6 > 1 > 2. A missing segment leaves node
        // null and stops the search.
        for (int index = 0; index < parts.Length - 1; index++)
        {
            string name = parts[index];

            node = FindNodeByNameInNodes(tree_nodes, name);

            if (node == null)
            {
                break;
            }

            tree_nodes = node.Nodes;
        }

        if (node != null)
        {
            this.tvOID.BeginUpdate();

            // ExpandAll opens the whole subtree under the folder that was found.
            node.EnsureVisible(); node.ExpandAll();

            foreach (TreeNode child_node in node.Nodes)
            {
                if (child_node.Tag is RalleZa.SNMP.ValueObjects.AgentVariableValue)
                {
                    RalleZa.SNMP.ValueObjects.AgentVariableValue value = (RalleZa.SNMP.ValueObjects.AgentVariableValue)child_node.Tag;

                    // Leaf text includes the value, so the match uses the stored Oid rather than
                    // the node label.
                    if (value.Oid.ToString() == oid)
                    {
                        this.tvOID.SelectedNode = child_node;
                    }
                }
            }

            this.tvOID.EndUpdate();
        }
    }

    /// <summary>
    /// Return the tree node by the name
    /// </summary>
    /// <param name="tree_nodes"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    private TreeNode FindNodeByNameInNodes(TreeNodeCollection tree_nodes, string name)
    {
        // Matching on node text is exact and case-sensitive, and the first match wins.
        if (tree_nodes == null) { return null; }

        foreach (TreeNode node in tree_nodes)
        {
            if (node.Text.Equals(name)) { return node; }
        }

        return null;
    }

    /// <summary>
    /// Set agent and crawler
    /// </summary>
    /// <param name="agent"></param>
    /// <param name="crawler"></param>
    /// <param name="default_oid"></param>
    internal void Initialize
    (
        RalleZa.Types.SNMPConfigAgent agent,
        RalleZa.SNMP.Crawler crawler,
        string default_oid

    )
    {
        this.agent = agent;
        this.crawler = crawler;
        this.default_oid = default_oid;

        // Shows the agent as "Name [endpoint]", with empty brackets when the endpoint is null.
        this.lbAgent.Text = agent.Name + " [" + (agent.Endpoint == null ? "" : agent.Endpoint.ToString()) + "]";

        // When the crawler already holds results, the tree is built at once and no events are
        // subscribed.
        if (crawler.HasAgentVariables)
        {// get data from crawler
            FillAgentVariableValues(crawler.Agent, crawler.GetLastAgentVariables());

            this.FindDefaultOID(default_oid);
        }
        else
        {// register crawler events
            crawler.ExceptionThrown += new RalleZa.SNMP.Crawler.ExceptionThrownHandler(OnCrawlException);
            crawler.CrawlFinished += new RalleZa.SNMP.Crawler.CrawlFinishedHandler(OnCrawlFinished);
            crawler.AuthenticationFailure += new RalleZa.SNMP.Crawler.AuthenticationFailureHandler(OnAuthenticationFailure);

            // Starts a crawl whose outcome arrives through the three handlers subscribed just
            // above.
            LoadOIDs();
        }
    }

    /// <summary>
    /// Handle authentication error
    /// </summary>
    /// <param name="message"></param>
    /// <param name="agent"></param>
    private void OnAuthenticationFailure
    (
        string message, 
        RalleZa.SNMP.ValueObjects.Agent agent 
    )
    {
        // Authentication failures offer no retry: the dialog is closed as cancelled.
        MessageBox.Show(MessageToUpper(message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.Close();
    }

    private string MessageToUpper(string message)
    {
        // Null or whitespace messages come back unchanged.
        if(string.IsNullOrWhiteSpace(message)) { return message; }

        try
        {
            // Capitalises the first character and makes sure the message ends with a period, so
            // "timeout" becomes "Timeout.".
            message = message.Substring(0, 1).ToUpper() + message.Substring(1);
            if (!message.EndsWith(".")) message += ".";
        }
        catch { }

        return message;
    }

    /// <summary>
    /// Handle crawler error
    /// </summary>
    /// <param name="ex"></param>
    /// <param name="agent"></param>
    private void OnCrawlException(Exception ex, RalleZa.SNMP.ValueObjects.Agent agent)
    {
        HandleException(ex, agent);
    }

    /// <summary>
    /// handle Snmp exception
    /// </summary>
    /// <param name="ex"></param>
    /// <param name="agent"></param>
    private void HandleException(Exception ex, RalleZa.SNMP.ValueObjects.Agent agent)
    {
        // Crawler errors may be raised off the UI thread. Invoke re-enters this method on the UI
        // thread and blocks until the message box is answered.
        if (this.InvokeRequired)
        {
            Invoke(new Action(delegate() { HandleException(ex, agent); }));
        }
        else
        {
            if (MessageBox.Show(MessageToUpper(ex.Message), "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry) 
            {
                // Retry resets the tree to the loading node and starts the same crawler again,
                // with the subscribed handlers still in place.
                LoadOIDs();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }

    /// <summary>
    /// Event handler for crawler to OnCrawlFnished
    /// </summary>
    /// <param name="agent"></param>
    /// <param name="variables"></param>
    private void OnCrawlFinished(RalleZa.SNMP.ValueObjects.Agent agent, List<RalleZa.SNMP.ValueObjects.AgentVariableValue> variables)
    {         
        // common control update pattern
        if (this.InvokeRequired)
        {
            // Re-runs on the UI thread and returns, so the tree is not touched from the crawler's
            // thread.
            Invoke(new Action(delegate() { OnCrawlFinished(agent, variables); }));
            return;
        }

        FillAgentVariableValues(agent, variables);

        // Selection is restored here because the tree did not exist yet when Initialize ran.
        this.FindDefaultOID(default_oid);
    }

    /// <summary>
    /// Fill the SNMP agent variable values
    /// </summary>
    /// <param name="agent"></param>
    /// <param name="variables"></param>
    private void FillAgentVariableValues(RalleZa.SNMP.ValueObjects.Agent agent, List<RalleZa.SNMP.ValueObjects.AgentVariableValue> variables)
    {
        // common control update pattern
        if (this.InvokeRequired)
        {
            Invoke(new Action(delegate() { FillAgentVariableValues(agent, variables); }));
        }
        else
        {
            this.tvOID.BeginUpdate();

            // Clearing first removes the loading node and any earlier results, so each call
            // rebuilds the tree from scratch.
            this.tvOID.Nodes.Clear();

            foreach (var variable in variables)
            {
                FillAgentVariableValues(variable);
            }

            this.tvOID.EndUpdate();
        }
    }

    /// <summary>
    /// Fill the SNMP agent variable value
    /// </summary>
    /// <param name="variable_value"></param>
    private void FillAgentVariableValues(RalleZa.SNMP.ValueObjects.AgentVariableValue variable_value)
    {
        // common control update pattern
        if (this.InvokeRequired)
        {
            Invoke(new Action(delegate() { FillAgentVariableValues(variable_value); }));
        }
        else
        {
            // A variable whose name has only one segment gets no parent folder and is skipped.
            TreeNode root = FindRootNodeByName(variable_value.Name);
            if (root != null)
            {
                var node = root.Nodes.Add(variable_value.Name + " = [" + variable_value.Value + "]");
                // Image 2 is the variable icon. The node text shows name and value, while Tag
                // holds the object read by the getters and by FindDefaultOID.
                node.SelectedImageIndex = node.ImageIndex = 2;

                node.Tag = variable_value;
            }
        }
    }

    /// <summary>
    /// Find root node by name
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private TreeNode FindRootNodeByName(string name)
    {
        if (name.StartsWith(".")) { name = name.Substring(1); }

        TreeNode node = null;

        string[] parts = name.Split('.');

        // Creates any missing folder (image 1) for every segment except the last and returns the
        // deepest one. For example, ".1.3.6.1" yields folders 1 > 3 > 6 and returns 6, while a
        // single-segment name returns null.
        for (int index = 0; index < parts.Length - 1; index++)
        {
            string part = parts[index];

            bool node_founed = false;

            // Searches the top level first, then the children of the folder matched in the
            // previous step.
            TreeNodeCollection tree_nodes = node == null ? this.tvOID.Nodes : node.Nodes;

            foreach (TreeNode child in tree_nodes)
            {
                if (child.Text == part)
                {
                    node_founed = true;

                    node = child;

                    break;
                }
            }

            if (!node_founed)
            {
                node = tree_nodes.Add(part);

                node.SelectedImageIndex = node.ImageIndex = 1;
            }
        }

        return node;
    }

    /// <summary>
    /// Load OIDs
    /// </summary>
    private void LoadOIDs()
    {
        tvOID.BeginUpdate();

        tvOID.Nodes.Clear();

        // Image 0 marks the placeholder. It has no Tag, so selecting it keeps OK disabled.
        TreeNode loading = this.tvOID.Nodes.Add("Loading...");
        loading.ImageIndex = loading.SelectedImageIndex = 0;


        tvOID.EndUpdate();

        // The crawl starts only after the placeholder is in place; its results replace the
        // placeholder in FillAgentVariableValues.
        crawler.Start();
    }

    /// <summary>
    /// Event handler for TreeView to select changed
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnTreeViewAfterSelect(object sender, TreeViewEventArgs e)
    {
        // OK is enabled only for leaf variable nodes, so the Enter key (AcceptButton) cannot
        // confirm a folder.
        this.btnOk.Enabled = e.Node == null ? false : e.Node.Tag is RalleZa.SNMP.ValueObjects.AgentVariableValue;
    }

    /// <summary>
    /// Event handler for OnFormClosing
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AgentBrowserForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Detaching on close keeps a crawl that ends later from calling into this form. A new
        // delegate to the same method compares equal, so the removal matches the earlier
        // subscription.
        crawler.ExceptionThrown -= new RalleZa.SNMP.Crawler.ExceptionThrownHandler(OnCrawlException);

        crawler.CrawlFinished -= new RalleZa.SNMP.Crawler.CrawlFinishedHandler(OnCrawlFinished);

        crawler.AuthenticationFailure -= new RalleZa.SNMP.Crawler.AuthenticationFailureHandler(OnAuthenticationFailure);
    }

    #endregion
    #region designer

    /// <summary>
    /// The image indices set here (0 loading, 1 folder, 2 variable) are the numbers the tree code
    /// assigns directly.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AgentBrowserForm));
        this.btnCancel = new Button();
        this.btnOk = new Button();
        this.imageList = new ImageList(this.components);
        this.tvOID = new TreeView();
        this.lbAgent = new TextBox();
        this.lblAgent = new Label();
        this.SuspendLayout();
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new Point(684, 445);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOk
        // 
        this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnOk.Enabled = false;
        this.btnOk.Location = new Point(603, 445);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(75, 23);
        this.btnOk.TabIndex = 2;
        this.btnOk.Text = "OK";
        this.btnOk.UseVisualStyleBackColor = true;
        // 
        // imageList
        // 
        this.imageList.Images.AddRange(ImageResources.GetListImages(4));
        this.imageList.TransparentColor = Color.Transparent;
        this.imageList.Images.SetKeyName(0, "loading");
        this.imageList.Images.SetKeyName(1, "folder");
        this.imageList.Images.SetKeyName(2, "variable");
        this.imageList.Images.SetKeyName(3, "other");
        // 
        // tvOID
        // 
        this.tvOID.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tvOID.HideSelection = false;
        this.tvOID.ImageIndex = 0;
        this.tvOID.ImageList = this.imageList;
        this.tvOID.Location = new Point(12, 39);
        this.tvOID.Name = "tvOID";
        this.tvOID.SelectedImageIndex = 0;
        this.tvOID.Size = new Size(747, 393);
        this.tvOID.TabIndex = 8;
        this.tvOID.AfterSelect += new TreeViewEventHandler(this.OnTreeViewAfterSelect);
        // 
        // lbAgent
        // 
        this.lbAgent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.lbAgent.Location = new Point(58, 12);
        this.lbAgent.Name = "lbAgent";
        this.lbAgent.ReadOnly = true;
        this.lbAgent.Size = new Size(701, 21);
        this.lbAgent.TabIndex = 9;
        this.lbAgent.TabStop = false;
        // 
        // lblAgent
        // 
        this.lblAgent.AutoSize = true;
        this.lblAgent.Location = new Point(12, 15);
        this.lblAgent.Name = "lblAgent";
        this.lblAgent.Size = new Size(40, 13);
        this.lblAgent.TabIndex = 10;
        this.lblAgent.Text = "Agent:";
        // 
        // AgentBrowserForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new SizeF(96F, 96F);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new Size(771, 480);
        this.ControlBox = false;
        this.Controls.Add(this.lblAgent);
        this.Controls.Add(this.lbAgent);
        this.Controls.Add(this.tvOID);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.btnCancel);
        this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AgentBrowserForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Select OID";
        this.FormClosing += new FormClosingEventHandler(this.AgentBrowserForm_FormClosing);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
