/*
 * Disposable registry key wrapper: reads values, writes them with a RegistryValueKind, deletes
 * values, opens subkeys and reports its path.
 */
using System;
using Microsoft.Win32;

public interface IRegistryKey : IDisposable
{
    string GetPath();

    object GetValue(string name);

    void SetValue(string name, object value, RegistryValueKind valueKind);

    void DeleteValue(string name);

    IRegistryKey OpenSubKey(string name);
}
