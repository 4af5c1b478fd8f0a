/*
 * Reads an HKEY_LOCAL_MACHINE value read-only as text; a missing subkey or value yields null.
 */
using Microsoft.Win32;

internal sealed class RegistryValueReader : IStringTransform
{
    public string FormatValue(string clsidKeyPath, string key)
    {
        return Registry.LocalMachine.OpenSubKey(clsidKeyPath, false)?.GetValue(key)?.ToString();
    }
}
