using System;
using Microsoft.Win32;

namespace RalleZa.Common
{
    /// <summary>
    /// Reads the facts from the running Windows; off Windows every answer is false.
    /// </summary>
    internal sealed class WinUtilsWrapper : IWinUtilsWrapper
    {
        public bool IsPostVistaOS()
        {
            return IsWindows() && !WinUtils.IsPreVistaOS();
        }

        /// <summary>
        /// A server edition of Windows NT 6.3 (Server 2012 R2) or later.
        /// </summary>
        public bool IsWindowsServer2012R2OrLatter()
        {
            if (!IsWindows() || Environment.OSVersion.Version < new Version(6, 3))
            {
                return false;
            }

            using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                return string.Equals(key?.GetValue("InstallationType") as string, "Server", StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool Is64BitOs()
        {
            return IsWindows() && Environment.Is64BitOperatingSystem;
        }

        private static bool IsWindows()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT;
        }
    }
}
