/// <summary>
/// Holds an enabled flag, a label and a byte array behind get and set method pairs with no checks;
/// GetData hands back the stored array itself, not a copy.
/// </summary>
public sealed class ConfigurationValues
{
    private bool isEnabled;
    private string label;
    private byte[] data;

    public ConfigurationValues()
    {
    }

    public bool GetIsEnabled()
    {
        return this.isEnabled;
    }

    public void SetIsEnabled(bool value)
    {
        this.isEnabled = value;
    }

    public string GetLabel()
    {
        return this.label;
    }

    public void SetLabel(string value)
    {
        this.label = value;
    }

    public byte[] GetData()
    {
        return this.data;
    }

    public void SetData(byte[] value)
    {
        this.data = value;
    }
}
