/*
 * Reports whether a registry key has any subkeys by calling RegQueryInfoKey on the key's raw
 * handle and looking only at the subkey count. A null key throws ArgumentNullException. A failed
 * query returns false with QueryFailed, so callers must check the error to tell failure apart from
 * a key with no subkeys.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using RalleZa.Types.SystemRegistry;

public static class RegistryKeyInfo
{
  [DllImport("advapi32.dll", EntryPoint = "RegQueryInfoKey", CharSet = CharSet.Unicode, SetLastError = true)]
  private static extern int RegQueryInfoKey(
    nint hKey, 
    StringBuilder lpClass, 
    ref uint lpcbClass, 
    nint lpReserved, 
    out uint lpcSubKeys, 
    out uint lpcbMaxSubKeyLen, 
    out uint lpcbMaxClassLen, 
    out uint lpcValues, 
    out uint lpcbMaxValueNameLen, 
    out uint lpcbMaxValueLen, 
    out uint lpcbSecurityDescriptor, 
    out long lpftLastWriteTime);

  private static uint classLength = 0U;

  public static bool TryGetSubKeyCount(RegistryKey registryKey, out RegistryError registryError)
  {
    if (registryKey == null)
    {
      throw new ArgumentNullException(StringLookup.GetString(-629738643));
    }
    // Passes a null class buffer, so no class name is retrieved; the count, length, security and
    // timestamp outputs are discarded.
    int num = RegQueryInfoKey(registryKey.Handle.DangerousGetHandle(), null, ref classLength, IntPtr.Zero, out uint subKeyCount, out uint maxSubKeyLength, out uint maxClassLength, out uint valueCount, out uint maxValueNameLength, out uint maxValueLength, out uint securityDescriptorLength, out long lastWriteTime);
    if (num == 0)
    {
      registryError = RegistryError.None;
      // Zero status is success: true only when the count is above zero.
      return subKeyCount > 0U;
    }
    registryError = RegistryError.QueryFailed;
    return false;
  }
}
