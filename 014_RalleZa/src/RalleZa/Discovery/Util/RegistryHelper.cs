/*
 * Reads and writes Windows registry keys under SOFTWARE\rootName in HKEY_LOCAL_MACHINE, always
 * through the 64-bit view. GetKey opens keys for writing and returns null when a key is missing,
 * while CreateKey and SetValue create the root and the subkey on demand.
 */
using Microsoft.Win32;

namespace RalleZa.Discovery.Util;

public class RegistryHelper
{
    private const string SOFTWARE_REGISTRY_KEY = "SOFTWARE";
    private readonly string RootName;

    public RegistryHelper(string rootName)
    {
        // With rootName "Foo", keys live under SOFTWARE\Foo, and GetKey("Bar") opens
        // SOFTWARE\Foo\Bar.
        RootName = $"{SOFTWARE_REGISTRY_KEY}\\{rootName}";
    }

    public RegistryKey? CreateKey(string key)
    {
        // The root key is disposed on return; the returned subkey belongs to the caller to
        // dispose.
        using var rootKey = GetRootKey()
            ?? RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).CreateSubKey(RootName);
        return rootKey.CreateSubKey(key);
    }

    public void SetValue(string key, string valueName, object value, RegistryValueKind valueKind)
    {
        using var registryKey = GetKey(key);

        if (registryKey == null)
        {
            using var createdKey = CreateKey(key);
            createdKey.SetValue(valueName, value, valueKind);
        }
        else
        {
            registryKey.SetValue(valueName, value, valueKind);
        }
    }

    public void DeleteValue(string key, string valueName)
    {
        using var registrKey = GetKey(key);

        registrKey.DeleteValue(valueName);
    }

    public RegistryKey? GetRootKey() => GetKey();

    public RegistryKey? GetKey(string key = "")
    {
        // An empty or whitespace key opens the root itself.
        var fullKeyName = string.IsNullOrWhiteSpace(key) ? RootName ?? string.Empty : $"{RootName}\\{key}";

        return RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64)
            .OpenSubKey(fullKeyName, true);
    }
}
