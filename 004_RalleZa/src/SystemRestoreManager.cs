using System;
using System.Management;
using Microsoft.Win32;

/// <summary>
/// Windows System Restore: whether this computer has it and has it on, and a restore point made
/// before patches are installed (WMI root\default SystemRestore).
/// </summary>
internal sealed class SystemRestoreManager
{
    private const int ApplicationInstall = 0;

    private const int BeginSystemChange = 100;

    /// <summary>
    /// System Restore exists on Windows desktop editions only.
    /// </summary>
    public bool IsRestoreSupported()
    {
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            return false;
        }

        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
        {
            return !string.Equals(key?.GetValue("InstallationType") as string, "Server", StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// True unless System Restore is turned off (DisableSR).
    /// </summary>
    public bool GetRestoreStatus()
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore"))
        {
            object disabled = key?.GetValue("DisableSR");
            return key != null && (disabled == null || Convert.ToInt32(disabled) == 0);
        }
    }

    public bool CreateRestorePoint()
    {
        try
        {
            using (var restore = new ManagementClass(@"\\.\root\default", "SystemRestore", new ObjectGetOptions()))
            {
                object result = restore.InvokeMethod("CreateRestorePoint", new object[] { "Updates installed by the agent", ApplicationInstall, BeginSystemChange });
                return Convert.ToUInt32(result) == 0;
            }
        }
        catch (Exception ex)
        {
            RalleZa.Types.TraceLog.Trace("SystemRestore", ex, false);
            return false;
        }
    }
}
