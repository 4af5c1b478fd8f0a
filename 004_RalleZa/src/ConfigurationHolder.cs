/// <summary>
/// Plain mutable holder that pairs a label string with a RegistryValue profile through get and set
/// methods, with no validation.
/// </summary>
public sealed class ConfigurationHolder
{
    private string _label;
    private RegistryValue _profile;

    public string GetLabel()
    {
        return _label;
    }

    public void SetLabel(string label)
    {
        _label = label;
    }

    public RegistryValue GetProfile()
    {
        return _profile;
    }

    public void SetProfile(RegistryValue profile)
    {
        _profile = profile;
    }
}
