using System.Collections.Generic;
using System.Windows.Forms;
using RalleZa.Service.Configuration;
using RalleZa.Types;

/// <summary>
/// The SNMP agents the computer queries: added, edited and removed here, kept in the settings when
/// the list is closed with OK.
/// </summary>
public sealed class SnmpAgentsForm : EditDialog
{
    private readonly ListView agents = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, Width = 480, Height = 200 };

    public SnmpAgentsForm() : base("SNMP agents")
    {
        agents.Columns.Add("Agent", 200);
        agents.Columns.Add("Address", 260);
        foreach (SNMPConfigAgent agent in RuntimeSettings.SNMPAgents)
        {
            agents.Items.Add(ToItem(agent));
        }
        Add("Agents", agents);
        Button add = Add(null, new Button { Text = "Add...", AutoSize = true });
        Button edit = Add(null, new Button { Text = "Edit...", AutoSize = true });
        Button remove = Add(null, new Button { Text = "Remove", AutoSize = true });
        add.Click += (sender, e) => Edit(null);
        edit.Click += (sender, e) => Edit(agents.SelectedItems.Count == 1 ? agents.SelectedItems[0] : null);
        agents.DoubleClick += (sender, e) => edit.PerformClick();
        remove.Click += (sender, e) =>
        {
            foreach (ListViewItem item in agents.SelectedItems)
            {
                agents.Items.Remove(item);
            }
        };
        AddButtons();
        FormClosed += (sender, e) =>
        {
            if (DialogResult == DialogResult.OK)
            {
                List<SNMPConfigAgent> list = new List<SNMPConfigAgent>();
                foreach (ListViewItem item in agents.Items)
                {
                    list.Add((SNMPConfigAgent)item.Tag);
                }
                RuntimeSettings.SNMPAgents = list;
            }
        };
    }

    private void Edit(ListViewItem item)
    {
        using (SnmpAgentEditForm form = new SnmpAgentEditForm(item?.Tag as SNMPConfigAgent))
        {
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (item == null)
            {
                agents.Items.Add(ToItem(form.BuildAgent()));
            }
            else
            {
                agents.Items[item.Index] = ToItem(form.BuildAgent());
            }
        }
    }

    private static ListViewItem ToItem(SNMPConfigAgent agent)
    {
        ListViewItem item = new ListViewItem(new[] { agent.Name, agent.Endpoint == null ? string.Empty : agent.Endpoint.ToString() });
        item.Tag = agent;
        return item;
    }
}
