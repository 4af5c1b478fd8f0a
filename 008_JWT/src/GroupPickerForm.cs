using System;
using System.Security;
using System.Windows.Forms;
using ELLEDEX.Framework.Utils.Net;
using RalleZa.Configuration;
using RalleZa.Types;

/// <summary>
/// Chooses the group of the account's organization that this computer registers into; the chosen
/// group's registration token and full name are what the window keeps.
/// </summary>
public sealed class GroupPickerForm : EditDialog
{
    private readonly Func<MonitorClient> createClient;
    private readonly TreeView groups = new TreeView { Width = 360, Height = 240, HideSelection = false };
    private AgentGroupRegistrationInfo registration;

    public GroupPickerForm(string username, SecureString password, bool useProxy, ProxySettings proxySettings, bool customServer, string serverAddress) : base("Choose a group")
    {
        createClient = () => MonitorClient.CreateClient(username, null, useProxy, proxySettings, customServer, serverAddress);
        Add("Groups", groups);
        AddButtons();
        Load += (sender, e) => LoadGroups(username, password);
    }

    /// <summary>The account's groups are listed once the server accepts its e-mail and password.</summary>
    private void LoadGroups(string username, SecureString password)
    {
        try
        {
            using (MonitorClient client = createClient())
            {
                if (!client.IsPasswordValid(username, SecureTextBox.GetSecureText(password)))
                {
                    throw new InvalidOperationException("The server does not accept this e-mail address and password.");
                }
                foreach (OrganizationTree group in client.GetGroups() ?? new OrganizationTree[0])
                {
                    groups.Nodes.Add(ToNode(group));
                }
            }
            groups.ExpandAll();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private static TreeNode ToNode(OrganizationTree group)
    {
        TreeNode node = new TreeNode(group.Name) { Tag = group };
        foreach (OrganizationTree child in group.Children ?? new OrganizationTree[0])
        {
            node.Nodes.Add(ToNode(child));
        }
        return node;
    }

    public string GetJwt()
    {
        return registration?.Token;
    }

    public string GetFullName()
    {
        return registration?.FullName;
    }

    /// <summary>The chosen group's registration is asked for before OK closes the dialog.</summary>
    protected override string Check()
    {
        OrganizationTree group = groups.SelectedNode?.Tag as OrganizationTree;
        if (group == null)
        {
            return "Please choose a group.";
        }
        try
        {
            using (MonitorClient client = createClient())
            {
                registration = client.GetGroupRegistration(group.Id);
            }
            return registration == null || string.IsNullOrWhiteSpace(registration.Token) ? "The server gives no registration for this group." : null;
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }
}
