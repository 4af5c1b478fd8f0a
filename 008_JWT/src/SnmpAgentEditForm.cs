/*
 * A modal WinForms dialog that edits an SNMP agent's connection settings and variable list. The
 * constructor fills the option combos, then either loads the given agent or starts a new one with
 * a GUID identifier, and UpdateForm shows only the fields the chosen version and security level
 * use. OK closes only after ValidateFormValues passes, and BuildAgent copies the controls back
 * into the edited agent. Variable editing gets a crawler built lazily from a temporary copy of the
 * settings; it is cached until a connection field changes and stopped when the form closes.
 */
using ELLEDEX.Framework.Utils.UI;
using RalleZa.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Security;
using System.Windows.Forms;

public sealed class SnmpAgentEditForm : Form
{
	/// <summary>
	/// The agent being edited; GetCrawlerInstance swaps it out for the span of one BuildAgent call.
	/// </summary>
	private SNMPConfigAgent _entityCurrent;

	/// <summary>
	/// FormClosing refuses to close while this is false; only the OK handler (after validation) and
	/// the Cancel handler set it.
	/// </summary>
	private bool _allowClose;

	private RalleZa.SNMP.Crawler _crawlerInstance;

	/// <summary>
	/// The temporary agent the crawler was built from, passed to SnmpVariableEditor.
	/// </summary>
	private SNMPConfigAgent _crawlerAgent;

	private IContainer components;

	private Label labelName;

	private Label labelHost;

	private TextBox textName;

	private Label labelVersion;

	private ComboBox comboVersion;

	private Label labelSecurityLevel;

	private ComboBox comboSecurityLevel;

	private Label labelComunity;

	private Label labelPort;

	private TextBox textComunity;

	private ComboBox comboAuthProvider;

	private Label labelAuthProvider;

	private Label labelAuthUsername;

	private TextBox textAuthUsername;

	private Label labelAuthPassword;

	private Label labelPhrasePrivacy;

	private NumericUpDown numericPort;

	private Button buttonOK;

	private Button buttonCancel;

	private SecureTextBox textAuthPassword;

	private SecureTextBox textPhrasePrivacy;

	private Button buttonQuery;

	private Button buttonEdit;

	private Button buttonDelete;

	private ListView listVariables;

	private ColumnHeader columnName;

	private TabControl tabControl;

	private TabPage tabPageConnection;

	private TabPage tabPageVariables;

	private TextBox textHost;

	private ImageList imageList;

	private ColumnHeader columnIdentifier;

	public SnmpAgentEditForm() : this(null)
	{
	}

	public SnmpAgentEditForm(SNMPConfigAgent instance)
	{
		this.InitializeComponent();
		new ListViewAutoSize().Add(this.listVariables);
		// Runs before OpenInstance so the stored option objects can match combo items, and before
		// UpdateForm, which dereferences the selected version.
		this.InitializeVersion();
		if (instance != null)
		{
			this._entityCurrent = instance;
			this.OpenInstance();
		}
		else
		{
			this._entityCurrent = new SNMPConfigAgent();
			this._entityCurrent.Identifier = Guid.NewGuid().ToString();
			base.Text = "Adicionar novo agente SNMP";
		}
		this.UpdateForm();
	}

	/// <summary>
	/// Writes every field into the instance passed to the constructor and returns that same object,
	/// so the caller's reference sees the edits. GetCrawlerInstance also calls this, on a temporary
	/// agent, so querying the device leaves the caller's instance untouched.
	/// </summary>
	public SNMPConfigAgent BuildAgent()
	{
		// No validation happens here; GetCrawlerInstance checks the endpoint before calling, and
		// buttonOK_Click validates before closing.
		this._entityCurrent.Endpoint = new SNMPConfigAgentEndpoint(this.textHost.Text, (int)this.numericPort.Value);
		this._entityCurrent.Name = this.textName.Text;
		this._entityCurrent.Version = this.GetValueVersion();
		this._entityCurrent.Comunity = this.textComunity.Text;
		this._entityCurrent.SecurityLevel = this.GetValueSecurityLevel();
		this._entityCurrent.AuthenticationProvider = this.GetValueAuthenticationProvider();
		this._entityCurrent.AuthenticationUsername = this.textAuthUsername.Text;
		this._entityCurrent.AuthenticationPassword = SecureTextBox.GetSecureText(this.textAuthPassword.SecureText);
		this._entityCurrent.PrivacyPhrase = SecureTextBox.GetSecureText(this.textPhrasePrivacy.SecureText);
		// Rebuilt from the rows on each call, so deleted rows drop out; each Tag holds the
		// variable set by AddVariable or UpdateVariable.
		this._entityCurrent.Variables = new List<SNMPConfigAgentVariable>();
		foreach (ListViewItem listViewItem in this.listVariables.Items)
		{
			this._entityCurrent.Variables.Add((SNMPConfigAgentVariable)listViewItem.Tag);
		}
		return this._entityCurrent;
	}

	private void OpenInstance()
	{
		this.textName.Text = this._entityCurrent.Name;
		this.textHost.Text = this._entityCurrent.Endpoint.Host;
		// NumericUpDown throws for a stored port outside the control's range of 1 to 100000.
		this.numericPort.Value = this._entityCurrent.Endpoint.Port;
		// The selection only takes effect when the stored object equals an item that
		// InitializeVersion added.
		this.comboVersion.SelectedItem = this._entityCurrent.Version;
		this.textComunity.Text = this._entityCurrent.Comunity;
		this.comboSecurityLevel.SelectedItem = this._entityCurrent.SecurityLevel;
		this.comboAuthProvider.SelectedItem = this._entityCurrent.AuthenticationProvider;
		this.textAuthUsername.Text = this._entityCurrent.AuthenticationUsername;
		if (!string.IsNullOrWhiteSpace(this._entityCurrent.AuthenticationPassword))
		{
			this.textAuthPassword.SecureText = SecureTextBox.SetSecureString(this._entityCurrent.AuthenticationPassword);
		}
		if (!string.IsNullOrWhiteSpace(this._entityCurrent.PrivacyPhrase))
		{
			this.textPhrasePrivacy.SecureText = SecureTextBox.SetSecureString(this._entityCurrent.PrivacyPhrase);
		}
		this.listVariables.Items.Clear();
		if (this._entityCurrent.Variables != null)
		{
			foreach (SNMPConfigAgentVariable instance in this._entityCurrent.Variables)
			{
				this.AddVariable(instance);
			}
		}
	}

	/// <summary>
	/// Replaces the designer's placeholder strings with typed options and selects the first of
	/// each. Selecting raises SelectedIndexChanged, and the security-level handler runs UpdateForm,
	/// which reads the selected version's Id, so the versions must be filled first.
	/// </summary>
	private void InitializeVersion()
	{
		this.comboVersion.Items.Clear();
		foreach (SNMPConfigAgentVersion obj in SNMPConfigAgentVersion.All)
		{
			this.comboVersion.Items.Add(obj);
		}
		if (this.comboVersion.Items.Count > 0)
		{
			this.comboVersion.SelectedIndex = 0;
		}
		this.comboSecurityLevel.Items.Clear();
		foreach (SNMPConfigAgentSecurityLevel obj2 in SNMPConfigAgentSecurityLevel.All)
		{
			this.comboSecurityLevel.Items.Add(obj2);
		}
		if (this.comboSecurityLevel.Items.Count > 0)
		{
			this.comboSecurityLevel.SelectedIndex = 0;
		}
		this.comboAuthProvider.Items.Clear();
		foreach (SNMPConfigAgentAuthenticationProvider obj3 in SNMPConfigAgentAuthenticationProvider.All)
		{
			this.comboAuthProvider.Items.Add(obj3);
		}
		if (this.comboAuthProvider.Items.Count > 0)
		{
			this.comboAuthProvider.SelectedIndex = 0;
		}
	}

	private SNMPConfigAgentVersion GetValueVersion()
	{
		return this.comboVersion.SelectedItem as SNMPConfigAgentVersion;
	}

	private SNMPConfigAgentSecurityLevel GetValueSecurityLevel()
	{
		return this.comboSecurityLevel.SelectedItem as SNMPConfigAgentSecurityLevel;
	}

	private SNMPConfigAgentAuthenticationProvider GetValueAuthenticationProvider()
	{
		return this.comboAuthProvider.SelectedItem as SNMPConfigAgentAuthenticationProvider;
	}

	/// <summary>
	/// Community shows only when the version is not V3. Under V3 the level combo shows, the
	/// authentication fields need AUTHNOPRIV or AUTHPRIV, and the privacy phrase needs AUTHPRIV.
	/// Example: V3 with AUTHNOPRIV shows provider, username and password, and hides community and
	/// privacy.
	/// </summary>
	private void UpdateForm()
	{
		bool flag = this.GetValueVersion().Id == SNMPConfigAgentVersion.V3.Id;
		bool flag2 = this.GetValueSecurityLevel() == SNMPConfigAgentSecurityLevel.AUTHNOPRIV || this.GetValueSecurityLevel() == SNMPConfigAgentSecurityLevel.AUTHPRIV;
		bool flag3 = this.GetValueSecurityLevel() == SNMPConfigAgentSecurityLevel.AUTHPRIV;
		this.labelComunity.Visible = !flag;
		this.textComunity.Visible = !flag;
		this.labelSecurityLevel.Visible = flag;
		this.comboSecurityLevel.Visible = flag;
		this.labelAuthProvider.Visible = (flag && flag2);
		this.comboAuthProvider.Visible = (flag && flag2);
		this.labelAuthUsername.Visible = (flag && flag2);
		this.textAuthUsername.Visible = (flag && flag2);
		this.labelAuthPassword.Visible = (flag && flag2);
		this.textAuthPassword.Visible = (flag && flag2);
		this.labelPhrasePrivacy.Visible = (flag && flag2 && flag3);
		this.textPhrasePrivacy.Visible = (flag && flag2 && flag3);
		// Edit needs exactly one selected row; Delete needs at least one.
		this.buttonEdit.Enabled = (this.listVariables.SelectedItems.Count == 1);
		this.buttonDelete.Enabled = (this.listVariables.SelectedItems.Count > 0);
	}

	private void comboItem_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.UpdateForm();
		this.InvalidateCrawler();
	}

	private void comboVersion_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
		this.UpdateForm();
	}

	/// <summary>
	/// OK, Cancel, Query, Edit and Delete all carry a DialogResult from the designer, so any of
	/// those clicks can start a close; this keeps the form open until _allowClose is set.
	/// </summary>
	private void SNMPConfigAgentEditor_FormClosing(object sender, FormClosingEventArgs e)
	{
		e.Cancel = !this._allowClose;
	}

	private void buttonCancel_Click(object sender, EventArgs e)
	{
		this._allowClose = true;
		// Mono raises FormClosing when the button sets its result, before this handler; the
		// result is set again once the flag allows the close.
		this.DialogResult = DialogResult.Cancel;
	}

	private void buttonOK_Click(object sender, EventArgs e)
	{
		// A failed validation keeps _allowClose false, so the close the button starts is
		// cancelled.
		this._allowClose = this.ValidateFormValues();
		if (this._allowClose)
		{
			this.DialogResult = DialogResult.OK;
		}
	}

	private bool ValidateFormValues()
	{
		if (string.IsNullOrWhiteSpace(this.textName.Text))
		{
			MessageBox.Show("Informe o nome do agente.", "Erro de validação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.textName.Focus();
			return false;
		}
		try
		{
			IPAddress.Parse(this.textHost.Text);
		}
		catch
		{
			MessageBox.Show("Informe um endereço IPv4 válido.", "Erro de validação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.textHost.Focus();
			return false;
		}
		// The community is required only while its box is visible, that is, for any version other
		// than V3.
		if (this.textComunity.Visible && string.IsNullOrWhiteSpace(this.textComunity.Text))
		{
			MessageBox.Show("Informe a cominidade do agente.", "Erro de validação", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.textComunity.Focus();
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns null when host and port form no endpoint or when building throws; otherwise it
	/// reuses the cached crawler until InvalidateCrawler clears it.
	/// </summary>
	private RalleZa.SNMP.Crawler GetCrawlerInstance()
	{
		IPEndPoint ipendPoint = this.GetIPEndPoint();
		if (ipendPoint == null)
		{
			return null;
		}
		if (this._crawlerInstance != null)
		{
			return this._crawlerInstance;
		}
		try
		{
			SNMPConfigAgent entityCurrent = this._entityCurrent;
			// BuildAgent then fills a new agent with the same identifier, not the one the caller
			// passed in.
			this._entityCurrent = this._crawlerAgent = new SNMPConfigAgent();
			this._entityCurrent.Identifier = entityCurrent.Identifier;
			try
			{
				this._crawlerInstance = new RalleZa.SNMP.Crawler(RalleZa.SNMP.Helper.ConvertFromInternalType(this.BuildAgent()));
			}
			finally
			{
				// Restored in finally so a throw cannot leave later BuildAgent calls writing into
				// the temporary agent.
				this._entityCurrent = entityCurrent;
			}
			return this._crawlerInstance;
		}
		catch
		{
		}
		return null;
	}

	/// <summary>
	/// IPEndPoint rejects ports above 65535, so a port of 70000, which the control allows, yields
	/// null here, as does host text that does not parse.
	/// </summary>
	private IPEndPoint GetIPEndPoint()
	{
		try
		{
			return new IPEndPoint(IPAddress.Parse(this.textHost.Text), (int)this.numericPort.Value);
		}
		catch
		{
		}
		return null;
	}

	/// <summary>
	/// The editor may receive a null crawler when GetCrawlerInstance fails; AddVariable ignores a
	/// null result.
	/// </summary>
	private void buttonQuery_Click(object sender, EventArgs e)
	{
		using SnmpVariableEditor variableEditor = new SnmpVariableEditor(this.GetCrawlerInstance(), this._crawlerAgent);
		if (variableEditor.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		this.AddVariable(variableEditor.GetVariable());
		this.UpdateForm();
	}

	/// <summary>
	/// Name goes in the first column with image 0, Identifier goes in the second, and the variable
	/// itself goes in Tag; the list sorts ascending, so rows are ordered by Name.
	/// </summary>
	private void AddVariable(SNMPConfigAgentVariable variable)
	{
		if (variable == null)
		{
			return;
		}
		ListViewItem value = this.listVariables.Items.Add(variable.Name, 0);
		value.SubItems.Add(variable.Identifier);
		value.Tag = variable;
	}

	private void listVariables_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.UpdateForm();
	}

	private void listVariables_DoubleClick(object sender, EventArgs e)
	{
		this.ReopenSelectedVariable();
	}

	/// <summary>
	/// Acts only on a single selected row, handing that row's variable to the editor.
	/// </summary>
	private void ReopenSelectedVariable()
	{
		if (this.listVariables.SelectedItems.Count != 1)
		{
			return;
		}
		using SnmpVariableEditor variableEditor = new SnmpVariableEditor(this.GetCrawlerInstance(), this._crawlerAgent, this.listVariables.SelectedItems[0].Tag as SNMPConfigAgentVariable);
		if (variableEditor.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		this.UpdateVariable(variableEditor.GetVariable());
		this.UpdateForm();
	}

	/// <summary>
	/// A null result, or a selection other than exactly one row, leaves the list unchanged.
	/// </summary>
	private void UpdateVariable(SNMPConfigAgentVariable variable)
	{
		if (variable == null)
		{
			return;
		}
		if (this.listVariables.SelectedItems.Count != 1)
		{
			return;
		}
		this.listVariables.SelectedItems[0].Text = variable.Name;
		this.listVariables.SelectedItems[0].SubItems[1].Text = variable.Identifier;
		this.listVariables.SelectedItems[0].Tag = variable;
	}

	/// <summary>
	/// After removal nothing is selected, so UpdateForm disables Edit and Delete.
	/// </summary>
	private void buttonDelete_Click(object sender, EventArgs e)
	{
		foreach (ListViewItem listViewItem in this.listVariables.SelectedItems)
		{
			this.listVariables.Items.Remove(listViewItem);
		}
		this.UpdateForm();
	}

	private void buttonEdit_Click(object sender, EventArgs e)
	{
		this.ReopenSelectedVariable();
	}

	private void SNMPConfigAgentEditor_FormClosed(object sender, FormClosedEventArgs e)
	{
		this.ClearCrawlerInstance();
	}

	/// <summary>
	/// A later GetCrawlerInstance call builds a fresh crawler from the current fields.
	/// </summary>
	private void ClearCrawlerInstance()
	{
		if (this._crawlerInstance != null)
		{
			this._crawlerInstance.Stop();
			this._crawlerInstance = null;
		}
	}

	private void InvalidateCrawler()
	{
		this.ClearCrawlerInstance();
	}

	/// <summary>
	/// Provider and text changes only invalidate the crawler, since they do not affect which fields
	/// are visible.
	/// </summary>
	private void comboItem_SelectedIndexChanged_1(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
	}

	private void textText_TextChanged_1(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
	}

	private void numericPort_ValueChanged(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
	}

	private void textHost_TextChanged(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
	}

	private void textAuthUsername_TextChanged(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
	}

	private void textAuthPassword_TextChanged(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
	}

	private void textPhrasePrivacy_TextChanged(object sender, EventArgs e)
	{
		this.InvalidateCrawler();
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
	/// The combo strings added here are replaced by InitializeVersion, and the port defaults to
	/// 161. textName has no change handler, so renaming the agent does not invalidate the crawler.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SnmpAgentEditForm));
		SecureString phrasePrivacyText = new SecureString();
		SecureString authPasswordText = new SecureString();
		this.labelPhrasePrivacy = new Label();
		this.labelAuthPassword = new Label();
		this.textAuthUsername = new TextBox();
		this.labelAuthUsername = new Label();
		this.comboAuthProvider = new ComboBox();
		this.labelAuthProvider = new Label();
		this.comboSecurityLevel = new ComboBox();
		this.labelSecurityLevel = new Label();
		this.labelComunity = new Label();
		this.textComunity = new TextBox();
		this.comboVersion = new ComboBox();
		this.labelVersion = new Label();
		this.textHost = new TextBox();
		this.labelHost = new Label();
		this.textName = new TextBox();
		this.labelName = new Label();
		this.labelPort = new Label();
		this.numericPort = new NumericUpDown();
		this.buttonOK = new Button();
		this.buttonCancel = new Button();
		this.listVariables = new ListView();
		this.columnName = new ColumnHeader();
		this.columnIdentifier = new ColumnHeader();
		this.imageList = new ImageList(this.components);
		this.buttonQuery = new Button();
		this.buttonEdit = new Button();
		this.buttonDelete = new Button();
		this.tabControl = new TabControl();
		this.tabPageConnection = new TabPage();
		this.textPhrasePrivacy = new SecureTextBox();
		this.textAuthPassword = new SecureTextBox();
		this.tabPageVariables = new TabPage();
		((ISupportInitialize)this.numericPort).BeginInit();
		this.tabControl.SuspendLayout();
		this.tabPageConnection.SuspendLayout();
		this.tabPageVariables.SuspendLayout();
		base.SuspendLayout();
		this.labelPhrasePrivacy.AutoSize = true;
		this.labelPhrasePrivacy.Location = new Point(11, 206);
		this.labelPhrasePrivacy.Name = "labelPhrasePrivacy";
		this.labelPhrasePrivacy.Size = new Size(95, 13);
		this.labelPhrasePrivacy.TabIndex = 18;
		this.labelPhrasePrivacy.Text = "Senha privacidade";
		this.labelAuthPassword.AutoSize = true;
		this.labelAuthPassword.Location = new Point(12, 179);
		this.labelAuthPassword.Name = "labelAuthPassword";
		this.labelAuthPassword.Size = new Size(57, 13);
		this.labelAuthPassword.TabIndex = 16;
		this.labelAuthPassword.Text = "Senha auth";
		this.textAuthUsername.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.textAuthUsername.Location = new Point(112, 149);
		this.textAuthUsername.Name = "textAuthUsername";
		this.textAuthUsername.Size = new Size(210, 21);
		this.textAuthUsername.TabIndex = 15;
		this.textAuthUsername.TextChanged += new EventHandler(this.textAuthUsername_TextChanged);
		this.labelAuthUsername.AutoSize = true;
		this.labelAuthUsername.Location = new Point(12, 152);
		this.labelAuthUsername.Name = "labelAuthUsername";
		this.labelAuthUsername.Size = new Size(59, 13);
		this.labelAuthUsername.TabIndex = 14;
		this.labelAuthUsername.Text = "Usuário de";
		this.comboAuthProvider.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.comboAuthProvider.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboAuthProvider.FormattingEnabled = true;
		this.comboAuthProvider.Items.AddRange(new object[]
		{
			"SHA1",
			"MD5"
		});
		this.comboAuthProvider.Location = new Point(112, 122);
		this.comboAuthProvider.Name = "comboAuthProvider";
		this.comboAuthProvider.Size = new Size(210, 21);
		this.comboAuthProvider.TabIndex = 13;
		this.comboAuthProvider.SelectedIndexChanged += new EventHandler(this.comboItem_SelectedIndexChanged_1);
		this.labelAuthProvider.AutoSize = true;
		this.labelAuthProvider.Location = new Point(12, 125);
		this.labelAuthProvider.Name = "labelAuthProvider";
		this.labelAuthProvider.Size = new Size(61, 13);
		this.labelAuthProvider.TabIndex = 12;
		this.labelAuthProvider.Text = "Algoritmo auth";
		this.comboSecurityLevel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.comboSecurityLevel.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboSecurityLevel.FormattingEnabled = true;
		this.comboSecurityLevel.Items.AddRange(new object[]
		{
			"authNoPriv",
			"authPriv",
			"noAuthNoPriv"
		});
		this.comboSecurityLevel.Location = new Point(112, 95);
		this.comboSecurityLevel.Name = "comboSecurityLevel";
		this.comboSecurityLevel.Size = new Size(210, 21);
		this.comboSecurityLevel.TabIndex = 11;
		this.comboSecurityLevel.SelectedIndexChanged += new EventHandler(this.comboItem_SelectedIndexChanged);
		this.labelSecurityLevel.AutoSize = true;
		this.labelSecurityLevel.Location = new Point(11, 98);
		this.labelSecurityLevel.Name = "labelSecurityLevel";
		this.labelSecurityLevel.Size = new Size(62, 13);
		this.labelSecurityLevel.TabIndex = 10;
		this.labelSecurityLevel.Text = "Nível seg.";
		this.labelComunity.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.labelComunity.AutoSize = true;
		this.labelComunity.Location = new Point(328, 74);
		this.labelComunity.Name = "labelComunity";
		this.labelComunity.Size = new Size(64, 13);
		this.labelComunity.TabIndex = 8;
		this.labelComunity.Text = "Comunidade";
		this.textComunity.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.textComunity.Location = new Point(398, 71);
		this.textComunity.Name = "textComunity";
		this.textComunity.Size = new Size(165, 21);
		this.textComunity.TabIndex = 9;
		this.textComunity.Text = "public";
		this.textComunity.TextChanged += new EventHandler(this.textText_TextChanged_1);
		this.comboVersion.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.comboVersion.DropDownStyle = ComboBoxStyle.DropDownList;
		this.comboVersion.FormattingEnabled = true;
		this.comboVersion.Items.AddRange(new object[]
		{
			"SNMP v1",
			"SNMP v2",
			"SNMP v3"
		});
		this.comboVersion.Location = new Point(112, 68);
		this.comboVersion.Name = "comboVersion";
		this.comboVersion.Size = new Size(210, 21);
		this.comboVersion.TabIndex = 7;
		this.comboVersion.SelectedIndexChanged += new EventHandler(this.comboVersion_SelectedIndexChanged);
		this.labelVersion.AutoSize = true;
		this.labelVersion.Location = new Point(11, 71);
		this.labelVersion.Name = "labelVersion";
		this.labelVersion.Size = new Size(46, 13);
		this.labelVersion.TabIndex = 6;
		this.labelVersion.Text = "Versão";
		this.textHost.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.textHost.Location = new Point(112, 42);
		this.textHost.Name = "textHost";
		this.textHost.Size = new Size(329, 21);
		this.textHost.TabIndex = 3;
		this.textHost.TextChanged += new EventHandler(this.textHost_TextChanged);
		this.labelHost.AutoSize = true;
		this.labelHost.Location = new Point(11, 45);
		this.labelHost.Name = "labelHost";
		this.labelHost.Size = new Size(50, 13);
		this.labelHost.TabIndex = 2;
		this.labelHost.Text = "Endereço";
		this.textName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.textName.Location = new Point(112, 16);
		this.textName.Name = "textName";
		this.textName.Size = new Size(451, 21);
		this.textName.TabIndex = 1;
		this.labelName.AutoSize = true;
		this.labelName.Location = new Point(11, 19);
		this.labelName.Name = "labelName";
		this.labelName.Size = new Size(38, 13);
		this.labelName.TabIndex = 0;
		this.labelName.Text = "Descrição";
		this.labelPort.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.labelPort.AutoSize = true;
		this.labelPort.Location = new Point(447, 45);
		this.labelPort.Name = "labelPort";
		this.labelPort.Size = new Size(31, 13);
		this.labelPort.TabIndex = 4;
		this.labelPort.Text = "Porta";
		this.numericPort.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.numericPort.Location = new Point(484, 43);
		this.numericPort.Maximum = new decimal(new int[]
		{
			100000,
			0,
			0,
			0
		});
		this.numericPort.Minimum = new decimal(new int[]
		{
			1,
			0,
			0,
			0
		});
		this.numericPort.Name = "numericPort";
		this.numericPort.Size = new Size(79, 21);
		this.numericPort.TabIndex = 5;
		this.numericPort.Value = new decimal(new int[]
		{
			161,
			0,
			0,
			0
		});
		this.numericPort.ValueChanged += new EventHandler(this.numericPort_ValueChanged);
		this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.buttonOK.DialogResult = DialogResult.OK;
		this.buttonOK.Location = new Point(447, 364);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new Size(75, 23);
		this.buttonOK.TabIndex = 20;
		this.buttonOK.Text = "Ok";
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
		this.buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.buttonCancel.DialogResult = DialogResult.Cancel;
		this.buttonCancel.Location = new Point(528, 364);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new Size(75, 23);
		this.buttonCancel.TabIndex = 21;
		this.buttonCancel.Text = "Cancelar";
		this.buttonCancel.UseVisualStyleBackColor = true;
		this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
		this.listVariables.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.listVariables.Columns.AddRange(new ColumnHeader[]
		{
			this.columnName,
			this.columnIdentifier
		});
		this.listVariables.FullRowSelect = true;
		this.listVariables.HideSelection = false;
		this.listVariables.Location = new Point(6, 6);
		this.listVariables.Name = "listVariables";
		this.listVariables.Size = new Size(569, 273);
		this.listVariables.SmallImageList = this.imageList;
		this.listVariables.Sorting = SortOrder.Ascending;
		this.listVariables.TabIndex = 0;
		this.listVariables.UseCompatibleStateImageBehavior = false;
		this.listVariables.View = View.Details;
		this.listVariables.SelectedIndexChanged += new EventHandler(this.listVariables_SelectedIndexChanged);
		this.listVariables.DoubleClick += new EventHandler(this.listVariables_DoubleClick);
		this.columnName.Text = "Descrição";
		this.columnName.Width = 300;
		this.columnIdentifier.Text = "Identificador";
		this.columnIdentifier.Width = 250;
		this.imageList.Images.AddRange(ImageResources.GetListImages(1));
		this.imageList.TransparentColor = Color.Transparent;
		this.imageList.Images.SetKeyName(0, "SNMPServerEditor|agent.png");
		this.buttonQuery.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.buttonQuery.DialogResult = DialogResult.Cancel;
		this.buttonQuery.Location = new Point(6, 285);
		this.buttonQuery.Name = "buttonQuery";
		this.buttonQuery.Size = new Size(62, 23);
		this.buttonQuery.TabIndex = 22;
		this.buttonQuery.Text = "&Incluir...";
		this.buttonQuery.UseVisualStyleBackColor = true;
		this.buttonQuery.Click += new EventHandler(this.buttonQuery_Click);
		this.buttonEdit.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.buttonEdit.DialogResult = DialogResult.Cancel;
		this.buttonEdit.Enabled = false;
		this.buttonEdit.Location = new Point(74, 285);
		this.buttonEdit.Name = "buttonEdit";
		this.buttonEdit.Size = new Size(62, 23);
		this.buttonEdit.TabIndex = 22;
		this.buttonEdit.Text = "&Editar...";
		this.buttonEdit.UseVisualStyleBackColor = true;
		this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
		this.buttonDelete.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.buttonDelete.DialogResult = DialogResult.Cancel;
		this.buttonDelete.Enabled = false;
		this.buttonDelete.Location = new Point(142, 285);
		this.buttonDelete.Name = "buttonDelete";
		this.buttonDelete.Size = new Size(62, 23);
		this.buttonDelete.TabIndex = 22;
		this.buttonDelete.Text = "E&xcluir";
		this.buttonDelete.UseVisualStyleBackColor = true;
		this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
		this.tabControl.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.tabControl.Controls.Add(this.tabPageConnection);
		this.tabControl.Controls.Add(this.tabPageVariables);
		this.tabControl.Location = new Point(12, 12);
		this.tabControl.Name = "tabControl";
		this.tabControl.SelectedIndex = 0;
		this.tabControl.Size = new Size(589, 340);
		this.tabControl.TabIndex = 23;
		this.tabPageConnection.Controls.Add(this.textName);
		this.tabPageConnection.Controls.Add(this.textPhrasePrivacy);
		this.tabPageConnection.Controls.Add(this.labelName);
		this.tabPageConnection.Controls.Add(this.numericPort);
		this.tabPageConnection.Controls.Add(this.labelPort);
		this.tabPageConnection.Controls.Add(this.textAuthPassword);
		this.tabPageConnection.Controls.Add(this.comboAuthProvider);
		this.tabPageConnection.Controls.Add(this.labelHost);
		this.tabPageConnection.Controls.Add(this.labelAuthProvider);
		this.tabPageConnection.Controls.Add(this.textHost);
		this.tabPageConnection.Controls.Add(this.labelComunity);
		this.tabPageConnection.Controls.Add(this.labelVersion);
		this.tabPageConnection.Controls.Add(this.textComunity);
		this.tabPageConnection.Controls.Add(this.comboVersion);
		this.tabPageConnection.Controls.Add(this.labelSecurityLevel);
		this.tabPageConnection.Controls.Add(this.labelPhrasePrivacy);
		this.tabPageConnection.Controls.Add(this.comboSecurityLevel);
		this.tabPageConnection.Controls.Add(this.labelAuthPassword);
		this.tabPageConnection.Controls.Add(this.labelAuthUsername);
		this.tabPageConnection.Controls.Add(this.textAuthUsername);
		this.tabPageConnection.Location = new Point(4, 22);
		this.tabPageConnection.Name = "tabPageConnection";
		this.tabPageConnection.Padding = new Padding(3);
		this.tabPageConnection.Size = new Size(581, 314);
		this.tabPageConnection.TabIndex = 1;
		this.tabPageConnection.Text = "Conexão";
		this.tabPageConnection.UseVisualStyleBackColor = true;
		this.textPhrasePrivacy.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.textPhrasePrivacy.Location = new Point(112, 203);
		this.textPhrasePrivacy.MaxLength = 25;
		this.textPhrasePrivacy.Name = "textPhrasePrivacy";
		this.textPhrasePrivacy.SecureText = phrasePrivacyText;
		this.textPhrasePrivacy.Size = new Size(210, 21);
		this.textPhrasePrivacy.TabIndex = 19;
		this.textPhrasePrivacy.UseSystemPasswordChar = true;
		this.textPhrasePrivacy.TextChanged += new EventHandler(this.textPhrasePrivacy_TextChanged);
		this.textAuthPassword.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.textAuthPassword.Location = new Point(112, 176);
		this.textAuthPassword.MaxLength = 25;
		this.textAuthPassword.Name = "textAuthPassword";
		this.textAuthPassword.SecureText = authPasswordText;
		this.textAuthPassword.Size = new Size(210, 21);
		this.textAuthPassword.TabIndex = 17;
		this.textAuthPassword.UseSystemPasswordChar = true;
		this.textAuthPassword.TextChanged += new EventHandler(this.textAuthPassword_TextChanged);
		this.tabPageVariables.Controls.Add(this.buttonDelete);
		this.tabPageVariables.Controls.Add(this.listVariables);
		this.tabPageVariables.Controls.Add(this.buttonQuery);
		this.tabPageVariables.Controls.Add(this.buttonEdit);
		this.tabPageVariables.Location = new Point(4, 22);
		this.tabPageVariables.Name = "tabPageVariables";
		this.tabPageVariables.Padding = new Padding(3);
		this.tabPageVariables.Size = new Size(581, 314);
		this.tabPageVariables.TabIndex = 0;
		this.tabPageVariables.Text = "Parâmetros";
		this.tabPageVariables.UseVisualStyleBackColor = true;
		base.AcceptButton = this.buttonOK;
		base.AutoScaleDimensions = new SizeF(96f, 96f);
		base.AutoScaleMode = AutoScaleMode.Dpi;
		base.CancelButton = this.buttonCancel;
		base.ClientSize = new Size(615, 399);
		base.ControlBox = false;
		base.Controls.Add(this.tabControl);
		base.Controls.Add(this.buttonOK);
		base.Controls.Add(this.buttonCancel);
		this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		base.Name = "SNMPConfigAgentEditor";
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = SizeGripStyle.Hide;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Propriedades do agente SNMP";
		base.FormClosing += new FormClosingEventHandler(this.SNMPConfigAgentEditor_FormClosing);
		base.FormClosed += new FormClosedEventHandler(this.SNMPConfigAgentEditor_FormClosed);
		((ISupportInitialize)this.numericPort).EndInit();
		this.tabControl.ResumeLayout(false);
		this.tabPageConnection.ResumeLayout(false);
		this.tabPageConnection.PerformLayout();
		this.tabPageVariables.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
