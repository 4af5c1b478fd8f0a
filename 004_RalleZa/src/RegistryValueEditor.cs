using Microsoft.Win32;
using RalleZa.Common.Registry;

/// <summary>
/// Always works in HKLM with the default registry view.
/// </summary>
public sealed class RegistryValueEditor : BaseRegistryFix
{
    public void SetRegistryValue(string keyPath, string valueName, RegistryValueKind valueKind, object value, bool writable)
    {
        WithKey(keyPath, key => key.SetValue(valueName, value, valueKind), RegistryHive.LocalMachine, RegistryView.Default, writable);
    }

    public void DeleteRegistryValue(string keyPath, string valueName, bool throwOnMissing, bool writable)
    {
        // When throwOnMissing is false a missing value is ignored.
        WithKey(keyPath, key => key.DeleteValue(valueName, throwOnMissing), RegistryHive.LocalMachine, RegistryView.Default, writable);
    }
}
