using System.Windows.Forms;
using RalleZa.Types;

/// <summary>A port the agent checks: its name and number, TCP or UDP, on this computer or another.</summary>
public sealed class PortDialog : EditDialog
{
    private readonly TextBox name;
    private readonly NumericUpDown number;
    private readonly RadioButton tcp;
    private readonly RadioButton udp;
    private readonly CheckBox local;
    private readonly TextBox remote;

    public PortDialog() : this(new PortStatus { ProtocolType = PortProtocolType.Tcp, LocalComputer = true })
    {
    }

    public PortDialog(PortStatus port) : base("Port")
    {
        name = Add("Name", new TextBox { Text = port.Name });
        number = Add("Port number (1 - 65535)", NewNumber(0, 65535, port.Number));
        tcp = Add(null, new RadioButton { Text = "TCP", AutoSize = true, Checked = port.ProtocolType == PortProtocolType.Tcp });
        udp = Add(null, new RadioButton { Text = "UDP", AutoSize = true, Checked = port.ProtocolType != PortProtocolType.Tcp });
        local = Add(null, NewCheckBox("On this computer", port.LocalComputer));
        remote = Add("Other computer", new TextBox { Text = port.RemoteComputer });
        local.CheckedChanged += (sender, e) => remote.Enabled = !local.Checked;
        remote.Enabled = !local.Checked;
        AddButtons();
    }

    protected override string Check()
    {
        if (string.IsNullOrWhiteSpace(name.Text))
        {
            return "Please enter a name for the port.";
        }
        if (number.Value < 1)
        {
            return "The port number must be between 1 and 65535.";
        }
        if (!local.Checked && string.IsNullOrWhiteSpace(remote.Text))
        {
            return "Please enter the computer whose port is checked.";
        }
        return null;
    }

    public PortStatus GetPort()
    {
        return new PortStatus { Name = name.Text.Trim(), Number = (int)number.Value, ProtocolType = tcp.Checked ? PortProtocolType.Tcp : PortProtocolType.Udp, LocalComputer = local.Checked, RemoteComputer = local.Checked ? null : remote.Text.Trim() };
    }
}
