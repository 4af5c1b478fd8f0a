/*
 * Wraps a RegistryKey behind IRegistryKey, forwarding value reads, writes and deletes to it and
 * disposing it once through the standard dispose pattern.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics.CodeAnalysis;

[ExcludeFromCodeCoverage]
public sealed class RegistryKeyWrapper : IRegistryKey, IDisposable
{
  private readonly RegistryKey key;

  private bool disposed;

  public RegistryKeyWrapper(RegistryKey key)
  {
    this.key = key ?? throw new ArgumentNullException(StringResolver.GetString(-3839649));
  }

  public string GetPath()
  {
    return key.Name;
  }

  ~RegistryKeyWrapper()
  {
    Dispose(disposing: false);
  }

  public object GetValue(string name)
  {
    return key.GetValue(name);
  }

  public void SetValue(string name, object value, RegistryValueKind kind)
  {
    key.SetValue(name, value, kind);
  }

  public void DeleteValue(string name)
  {
    key.DeleteValue(name);
  }

  public IRegistryKey OpenSubKey(string name)
  {
    // CreateSubKey makes a missing subkey instead of returning it as null, so the wrapper gets a
    // key to hold.
    RegistryKey subKey = key.CreateSubKey(name);
    return new RegistryKeyWrapper(subKey);
  }

  public void Dispose()
  {
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
  }

  private void Dispose(bool disposing)
  {
    // The flag turns repeated Dispose calls into no-ops; the finalizer passes false, so only
    // Dispose() disposes the wrapped key.
    if (!disposed) {
      if (disposing) {
        key?.Dispose();
      }
      disposed = true;
    }
  }
}
