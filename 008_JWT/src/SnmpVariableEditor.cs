using System;
using System.Linq;
using System.Windows.Forms;
using RalleZa.SNMP;
using RalleZa.Types;

/// <summary>
/// One variable of an SNMP agent: its object identifier, the name it is shown under and its value
/// type. The identifier may be typed or picked from the agent's variables with the browser.
/// </summary>
public sealed class SnmpVariableEditor : EditDialog
{
    private readonly TextBox identifier;
    private readonly TextBox name;
    private readonly ComboBox type;

    public SnmpVariableEditor(Crawler crawler, SNMPConfigAgent agent) : this(crawler, agent, new SNMPConfigAgentVariable { Type = SNMPConfigVariableType.UNKNOWN })
    {
    }

    public SnmpVariableEditor(Crawler crawler, SNMPConfigAgent agent, SNMPConfigAgentVariable variable) : base("SNMP variable")
    {
        identifier = Add("Object identifier", new TextBox { Text = variable.Identifier });
        Button browse = Add(null, new Button { Text = "Browse the agent...", AutoSize = true, Enabled = crawler != null });
        name = Add("Name", new TextBox { Text = variable.Name });
        type = Add("Type", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
        type.Items.AddRange(SNMPConfigVariableType.All.Cast<object>().ToArray());
        type.SelectedItem = SNMPConfigVariableType.All.FirstOrDefault(t => t == variable.Type) ?? SNMPConfigVariableType.UNKNOWN;
        browse.Click += (sender, e) =>
        {
            using (AgentBrowserForm browser = new AgentBrowserForm(agent, crawler, identifier.Text))
            {
                if (browser.ShowDialog(this) == DialogResult.OK)
                {
                    identifier.Text = browser.GetSelectedOid();
                    type.SelectedItem = SNMPConfigVariableType.All.FirstOrDefault(t => t == browser.GetSelectedVariableType()) ?? SNMPConfigVariableType.UNKNOWN;
                }
            }
        };
        AddButtons();
    }

    public SNMPConfigAgentVariable GetVariable()
    {
        return new SNMPConfigAgentVariable { Identifier = identifier.Text.Trim(), Name = name.Text.Trim(), Type = (SNMPConfigVariableType)type.SelectedItem };
    }

    protected override string Check()
    {
        string oid = identifier.Text.Trim().TrimStart('.');
        if (oid.Length == 0 || !oid.Split('.').All(part => part.Length > 0 && part.All(char.IsDigit)))
        {
            return "Please enter the object identifier as numbers separated by dots, such as 1.3.6.1.2.1.1.5.0.";
        }
        return string.IsNullOrWhiteSpace(name.Text) ? "Please enter a name for the variable." : null;
    }
}
