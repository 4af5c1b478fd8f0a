using System;
using System.Security;
using System.Windows.Forms;
using ELLEDEX.Framework.Utils.Net;
using RalleZa.Configuration;

/// <summary>
/// Links this computer to an account: the server is asked whether it accepts the account, and the
/// group the computer is listed under is named here.
/// </summary>
public sealed class AccountConnectDialog : EditDialog
{
    private readonly string username;
    private readonly SecureString password;
    private readonly bool useProxy;
    private readonly ProxySettings proxySettings;
    private readonly bool customServer;
    private readonly string serverAddress;
    private readonly TextBox groupName;

    public AccountConnectDialog(string username, SecureString password, bool useProxy, ProxySettings proxySettings, bool customServer, string serverAddress) : base("Account")
    {
        this.username = username;
        this.password = password;
        this.useProxy = useProxy;
        this.proxySettings = proxySettings;
        this.customServer = customServer;
        this.serverAddress = serverAddress;
        Add("Account", new Label { Text = username, AutoSize = true });
        groupName = Add("Group of this computer (empty for the default group)", new TextBox());
        AddButtons();
    }

    public string GetGroupName()
    {
        return groupName.Text.Trim();
    }

    /// <summary>The account must sign in before OK closes the dialog.</summary>
    protected override string Check()
    {
        try
        {
            using (MonitorClient client = MonitorClient.CreateClient(username, null, useProxy, proxySettings, customServer, serverAddress))
            {
                return client.IsPasswordValid(username, SecureTextBox.GetSecureText(password)) ? null : "The server does not accept this e-mail address and password.";
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
}
