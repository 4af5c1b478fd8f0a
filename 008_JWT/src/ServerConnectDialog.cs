using System.Security;
using System.Windows.Forms;
using ELLEDEX.Framework.Utils.Net;

/// <summary>
/// How this computer is linked to the server: by a registration token already given to the agent,
/// or by an account (its e-mail and password), optionally on a server of one's own, and either
/// into a group chosen next or into one named next.
/// </summary>
public sealed class ServerConnectDialog : EditDialog
{
    private readonly RadioButton token;
    private readonly RadioButton account;
    private readonly TextBox username;
    private readonly RalleZa.Configuration.SecureTextBox password;
    private readonly CheckBox customServer;
    private readonly TextBox serverAddress;
    private readonly CheckBox chooseGroup;

    /// <param name="useProxy">Whether the system proxy is used for the server calls that follow.</param>
    /// <param name="proxySettings">The proxy set in the window, or null.</param>
    public ServerConnectDialog(bool useProxy, ProxySettings proxySettings) : base("Connect to the server")
    {
        token = Add(null, new RadioButton { Text = "Use the registration token the agent was installed with", AutoSize = true });
        account = Add(null, new RadioButton { Text = "Sign in with an account", AutoSize = true, Checked = true });
        username = Add("E-mail address", new TextBox());
        password = Add("Password", new RalleZa.Configuration.SecureTextBox { Width = 320, UseSystemPasswordChar = true });
        customServer = Add(null, NewCheckBox("Use my own server", false));
        serverAddress = Add("Server address", new TextBox { Enabled = false });
        chooseGroup = Add(null, NewCheckBox("Choose the group of this computer from the account's groups", false));
        customServer.CheckedChanged += (sender, e) => serverAddress.Enabled = customServer.Checked;
        account.CheckedChanged += (sender, e) => username.Enabled = password.Enabled = customServer.Enabled = chooseGroup.Enabled = account.Checked;
        AddButtons();
    }

    public bool IsTokenAuthentication()
    {
        return token.Checked;
    }

    public bool RequiresGroupSelection()
    {
        return account.Checked && chooseGroup.Checked;
    }

    public string GetUsername()
    {
        return username.Text.Trim();
    }

    public SecureString GetPassword()
    {
        return password.SecureText;
    }

    public bool IsCustomServer()
    {
        return account.Checked && customServer.Checked;
    }

    public string GetServerAddress()
    {
        return IsCustomServer() ? serverAddress.Text.Trim() : string.Empty;
    }

    protected override string Check()
    {
        if (token.Checked)
        {
            return null;
        }
        if (GetUsername().Length == 0 || password.SecureText.Length == 0)
        {
            return "Please enter the account's e-mail address and password.";
        }
        return customServer.Checked && GetServerAddress().Length == 0 ? "Please enter the address of your server." : null;
    }
}
