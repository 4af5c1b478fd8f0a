/*
 * Reads the battery (DC) value index of one fixed power setting from the currently active Windows
 * power scheme. ReadActivePowerValue passes the stored subgroup and setting GUIDs to ReadDcValue.
 * That method first asks GetActiveScheme for the active scheme GUID and then queries powrprof. A
 * nonzero Win32 status from either call is thrown as a Win32Exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

internal static class PowerSettingsNative
{
  [DllImport("powrprof.dll", EntryPoint = "PowerGetActiveScheme")]
  private static extern uint PowerGetActiveScheme(nint userRootPowerKey, out nint activePolicyGuid);

  [DllImport("powrprof.dll", EntryPoint = "PowerReadDCValueIndex")]
  private static extern uint PowerReadDCValueIndex(nint rootPowerKey, ref Guid schemeGuid, ref Guid subgroupGuid, ref Guid settingGuid, out uint valueIndex);

  [DllImport("kernel32.dll", EntryPoint = "LocalFree")]
  private static extern nint LocalFree(nint hMem);

  /// <summary>
  /// Both GUIDs are parsed once at type initialization; a malformed string would fail the type
  /// initializer.
  /// </summary>
  private static readonly Guid SubgroupGuid = new Guid(StringLookup.GetString(-629700944));

  private static readonly Guid SettingGuid = new Guid(StringLookup.GetString(-629700923));

  public static uint ReadActivePowerValue()
  {
    return PowerSettingsNative.ReadDcValue(PowerSettingsNative.SubgroupGuid, PowerSettingsNative.SettingGuid);
  }

  private static uint ReadDcValue(Guid subgroupGuid, Guid settingGuid)
  {
    Guid guid = PowerSettingsNative.GetActiveScheme();
    uint result;
    uint num = PowerSettingsNative.PowerReadDCValueIndex(IntPtr.Zero, ref guid, ref subgroupGuid, ref settingGuid, out result);
    if (num != 0U)
    {
      throw new Win32Exception((int)num);
    }
    return result;
  }

  private static Guid GetActiveScheme()
  {
    nint ptr;
    uint num = PowerSettingsNative.PowerGetActiveScheme(IntPtr.Zero, out ptr);
    if (num != 0U)
    {
      throw new Win32Exception((int)num);
    }
    // PowerGetActiveScheme allocates the GUID buffer, so it is copied into a managed Guid before
    // LocalFree releases it.
    Guid result = (Guid)Marshal.PtrToStructure(ptr, typeof(Guid));
    PowerSettingsNative.LocalFree(ptr);
    return result;
  }
}
