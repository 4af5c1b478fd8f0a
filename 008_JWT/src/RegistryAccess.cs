/*
 * Gives derived classes scoped access to one registry subkey. Each call opens the base hive in the
 * chosen view, opens or creates the subkey, hands it to the caller's delegate and then disposes
 * both keys. A delegate must therefore not keep the key it receives past the call.
 */
using System;
using Microsoft.Win32;

#region ===> Registry helper

/// <summary>
/// Base class for a registry helper implementation.
/// </summary>
public abstract class RegistryAccess {
  protected RegistryAccess() { }

  protected static T? ReadRegistryValue<T>(string subKeyPath, Func<RegistryKey, T?> action, RegistryHive baseKey, RegistryView registryView, bool write) where T : struct {
    if (action == null)
      throw new ArgumentNullException(StringLookup.Get(-1110266711), StringLookup.Get(-1110266702));

    using (RegistryKey localMachineKey = RegistryKey.OpenBaseKey(baseKey, registryView))
    using (RegistryKey subKeyName = GetRegistryKey(subKeyPath, write, localMachineKey)) {
      return action(subKeyName);
    }

  }

  protected static void WriteRegistryValue(string subKeyPath, Action<RegistryKey> action, RegistryHive baseKey, RegistryView registryView, bool write) {
    if (action == null)
      throw new ArgumentNullException(StringLookup.Get(-1110266742), StringLookup.Get(-1110266702));

    using (RegistryKey localMachineKey = RegistryKey.OpenBaseKey(baseKey, registryView))
    using (RegistryKey subKeyName = GetRegistryKey(subKeyPath, write, localMachineKey)) {
      action(subKeyName);
    }

  }


  #region ===> Private method

  /// <summary>
  /// When write is set, the subkey is created if it is absent; otherwise it must already exist. A
  /// null result from either call becomes an exception, so delegates never receive null.
  /// </summary>
  private static RegistryKey GetRegistryKey(string subKeyPath, bool write, RegistryKey localMachineKey) {

    RegistryKey subKeyName = write ? localMachineKey.CreateSubKey(subKeyPath) : localMachineKey.OpenSubKey(subKeyPath, true);  // Create not possible in case HKLM is read only (i.e. not elevated)

    if (subKeyName == null)
      throw new Exception(StringLookup.Get(-1110266721));

    return subKeyName;
  }

  #endregion

}
#endregion
