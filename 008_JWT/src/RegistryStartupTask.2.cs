using System;
using System.Windows.Forms;
using Microsoft.Win32;

public sealed partial class RegistryStartupTask
{
  /// <summary>
  /// True when the firewall's standard profile is switched off (EnableFirewall 0); a computer
  /// without that value, such as one with no Windows firewall, does not count as deactivated.
  /// </summary>
  private static bool IsFireWallDesactivated()
  {
    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\SharedAccess\Parameters\FirewallPolicy\StandardProfile"))
    {
      object value = key?.GetValue("EnableFirewall");
      return value is int && (int)value == 0;
    }
  }

  private sealed partial class RegistryActions
  {
    /// <summary>
    /// Lists the manager as an allowed program: the value named after the program's path holds
    /// "path:*:Enabled:name".
    /// </summary>
    public void ApplyRegistration(RegistryKey key)
    {
      key.SetValue(Application.ExecutablePath, Application.ExecutablePath + ":*:Enabled:" + Application.ProductName, RegistryValueKind.String);
    }

    public void RemoveRegistration(RegistryKey key)
    {
      key.DeleteValue(Application.ExecutablePath, false);
    }
  }
}
