using Microsoft.Win32;

/// <summary>
/// One registry value of a policy: the key it sits under, its name, its data as text and its kind.
/// Plain holder with no checks; values may be null until set.
/// </summary>
public sealed class RegistryValue
{
    private string _keyPath;
    private string _valueName;
    private string _valueData;
    private RegistryValueKind _valueKind;

    public string GetKeyPath()
    {
        return _keyPath;
    }

    public void SetKeyPath(string keyPath)
    {
        _keyPath = keyPath;
    }

    public string GetValueName()
    {
        return _valueName;
    }

    public void SetValueName(string valueName)
    {
        _valueName = valueName;
    }

    public string GetValueData()
    {
        return _valueData;
    }

    public void SetValueData(string valueData)
    {
        _valueData = valueData;
    }

    public RegistryValueKind GetValueKind()
    {
        return _valueKind;
    }

    public void SetValueKind(RegistryValueKind valueKind)
    {
        _valueKind = valueKind;
    }
}
