using System.Windows.Forms;
using RalleZa.Types;

/// <summary>A device the agent pings: its address and the name it is shown under.</summary>
public sealed class PingSettingsForm : EditDialog
{
    private readonly TextBox address;
    private readonly CheckBox useAlias;
    private readonly TextBox alias;

    public PingSettingsForm() : this(new PingResponse())
    {
    }

    public PingSettingsForm(PingResponse device) : base("Ping device")
    {
        address = Add("Address", new TextBox { Text = device.Address });
        useAlias = Add(null, NewCheckBox("Show it under another name", device.UseAlias));
        alias = Add("Name", new TextBox { Text = device.AliasName, Enabled = device.UseAlias });
        useAlias.CheckedChanged += (sender, e) => alias.Enabled = useAlias.Checked;
        AddButtons();
    }

    public PingResponse ReadSettings()
    {
        return new PingResponse { Address = address.Text.Trim(), UseAlias = useAlias.Checked, AliasName = alias.Text.Trim() };
    }

    protected override string Check()
    {
        if (string.IsNullOrWhiteSpace(address.Text))
        {
            return "Please enter the device's address.";
        }
        return useAlias.Checked && string.IsNullOrWhiteSpace(alias.Text) ? "Please enter the name the device is shown under." : null;
    }
}
