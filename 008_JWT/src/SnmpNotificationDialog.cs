using System.Linq;
using System.Windows.Forms;
using RalleZa.Service.Configuration;
using RalleZa.Types;

/// <summary>
/// A notification on one variable of one SNMP agent: sent with its priority when the variable's
/// value compares as chosen with the given value.
/// </summary>
public sealed class SnmpNotificationDialog : EditDialog
{
    private readonly ComboBox agent;
    private readonly ComboBox variable;
    private readonly ComboBox comparator;
    private readonly TextBox value;
    private readonly PriorityComboBox priority;

    public SnmpNotificationDialog() : this(new SNMPNotification { Comparator = SNMPVariableValueComparator.EQUAL, Priority = NotificationPriority.NORMAL })
    {
    }

    public SnmpNotificationDialog(SNMPNotification notification) : base("SNMP notification")
    {
        agent = Add("Agent", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" });
        variable = Add("Variable", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" });
        comparator = Add("Comparison", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
        value = Add("Value", new TextBox { Text = notification.Value });
        priority = Add("Priority", new PriorityComboBox());
        agent.SelectedIndexChanged += (sender, e) =>
        {
            variable.Items.Clear();
            SNMPConfigAgent chosen = agent.SelectedItem as SNMPConfigAgent;
            if (chosen?.Variables != null)
            {
                variable.Items.AddRange(chosen.Variables.Cast<object>().ToArray());
            }
        };
        agent.Items.AddRange(RuntimeSettings.SNMPAgents.Cast<object>().ToArray());
        agent.SelectedItem = agent.Items.Cast<SNMPConfigAgent>().FirstOrDefault(a => a.Identifier == notification.AgentIdentifier);
        variable.SelectedItem = variable.Items.Cast<SNMPConfigAgentVariable>().FirstOrDefault(v => v.Identifier == notification.VariableIdentifier);
        comparator.Items.AddRange(SNMPVariableValueComparator.All.Cast<object>().ToArray());
        comparator.SelectedItem = SNMPVariableValueComparator.All.FirstOrDefault(c => c == notification.Comparator) ?? SNMPVariableValueComparator.EQUAL;
        priority.SetPriority(notification.Priority);
        AddButtons();
    }

    public SNMPNotification GetNotification()
    {
        return new SNMPNotification
        {
            AgentIdentifier = (agent.SelectedItem as SNMPConfigAgent)?.Identifier,
            VariableIdentifier = (variable.SelectedItem as SNMPConfigAgentVariable)?.Identifier,
            Comparator = (SNMPVariableValueComparator)comparator.SelectedItem,
            Value = value.Text,
            Priority = priority.GetPriority() ?? NotificationPriority.NORMAL
        };
    }

    protected override string Check()
    {
        return agent.SelectedItem == null || variable.SelectedItem == null ? "Please choose an agent and one of its variables." : null;
    }
}
