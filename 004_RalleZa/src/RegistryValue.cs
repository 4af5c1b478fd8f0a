using Microsoft.Win32;

/// <summary>
/// One registry value a policy writes: its key path, value name, data (as text) and kind.
/// </summary>
public sealed class RegistryValue
{
    private string keyPath;
    private string valueName;
    private string valueData;
    private RegistryValueKind valueKind;

    public string GetKeyPath()
    {
        return keyPath;
    }

    public void SetKeyPath(string keyPath)
    {
        this.keyPath = keyPath;
    }

    public string GetValueName()
    {
        return valueName;
    }

    public void SetValueName(string valueName)
    {
        this.valueName = valueName;
    }

    public string GetValueData()
    {
        return valueData;
    }

    public void SetValueData(string valueData)
    {
        this.valueData = valueData;
    }

    public RegistryValueKind GetValueKind()
    {
        return valueKind;
    }

    public void SetValueKind(RegistryValueKind valueKind)
    {
        this.valueKind = valueKind;
    }
}
