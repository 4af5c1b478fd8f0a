using Microsoft.Win32;

namespace RalleZa.CommandHandlers.Management.OperatingSystem.Session
{
    /// <summary>
    /// Looks products up in the uninstall keys of the registry.
    /// </summary>
    public static class RegistryLookup
    {
        private static readonly string[] UninstallKeys =
        {
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
            @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
        };

        /// <summary>
        /// The install folder of the first installed product whose display name contains the given
        /// name (case ignored); null when none is found.
        /// </summary>
        public static string FindProductKey(string productName)
        {
            if (string.IsNullOrEmpty(productName))
            {
                return null;
            }
            foreach (string path in UninstallKeys)
            {
                using (RegistryKey uninstall = Registry.LocalMachine.OpenSubKey(path))
                {
                    if (uninstall == null)
                    {
                        continue;
                    }
                    foreach (string name in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey product = uninstall.OpenSubKey(name))
                        {
                            string displayName = product?.GetValue("DisplayName") as string;
                            if (displayName != null && displayName.IndexOf(productName, System.StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                return product.GetValue("InstallLocation") as string;
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
