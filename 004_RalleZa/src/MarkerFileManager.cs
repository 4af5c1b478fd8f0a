/*
 * Keeps an "uninstalled" marker file beside the executing assembly in step with a run-mode DWORD
 * in the service's HKLM registry key. Enable and Disable share one static lock, so calls across
 * instances run one at a time. Both throw MonitorConfigurationException when the key or value is
 * missing.
 */
using Microsoft.Win32;

public sealed class MarkerFileManager
{
    private static readonly object _locker = new object();
    private static string GetPath()
    {
        // The local path of CodeBase's file URI; on Linux it keeps its leading slash.
        var startup = System.IO.Path.GetDirectoryName(new System.Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
        return System.IO.Path.Combine(startup, "uninstalled");
    }

    public void Enable()
    {
        lock (_locker)
        {
            // A run-mode value of 0 counts as registered, in which case Enable creates no file and
            // writes nothing.
            if (IsRegistered)
                return;

            System.IO.File.Create(GetPath()).Dispose();

            UpdateSqliteFile(true);
        }
    }

    public void Disable()
    {
        lock (_locker)
        {
            if (!System.IO.File.Exists(GetPath()))
                return;

            // Writes 1 only when the value is 0, then deletes the marker either way.
            if (IsRegistered)
            {
                UpdateSqliteFile(false);
            }

            if (System.IO.File.Exists(GetPath()))
            {
                System.IO.File.Delete(GetPath());
            }
        }
    }

    private bool IsRegistered
    {
        get
        {
            using (var key = Registry.LocalMachine.OpenSubKey(InstallerConstants.ServiceRegistryPath))
            {
                var value = key?.GetValue(InstallerConstants.RunModeRegistryValue);
                if (value == null)
                {
                    throw new MonitorConfigurationException(null);
                }
                // The boxed value is unboxed as int, so a registry value of any other type throws
                // InvalidCastException.
                var checkInternal = (int)value != 0;
                return !checkInternal;
            }
        }
    }

    private static void UpdateSqliteFile( bool registered)
    {
        using (var key = Registry.LocalMachine.OpenSubKey(InstallerConstants.ServiceRegistryPath, true))
        {
            if (key == null)
                throw new MonitorConfigurationException(null);
            var changeInternal = registered ? 0 : 1;
            key.SetValue(InstallerConstants.RunModeRegistryValue, changeInternal, RegistryValueKind.DWord);

        }
    }
}
