using System;
using Microsoft.Win32;
using RalleZa.Types;

namespace RalleZa.Service.Configuration.Helpers
{
    public static class SystemInfoHelper
    {
        private const string ComponentBasedServicingKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending";
        private const string WindowsUpdateKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update\RebootRequired";
        private const string SessionManagerKey = @"SYSTEM\CurrentControlSet\Control\Session Manager";
        private const string PendingFileRenameOperationsValue = "PendingFileRenameOperations";

        /// <summary>
        /// Whether a restart is pending, from the registry marks Windows sets for it (in the
        /// machine's own view of the registry, also from a 32-bit process): the servicing stack's
        /// RebootPending key, Windows Update's RebootRequired key, then the file renames that wait
        /// for the next start. None when no mark is set.
        /// </summary>
        public static RebootIndicatorType GetRebootIndicator()
        {
            RegistryView view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Default;
            using (RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
            {
                if (HasKey(machine, ComponentBasedServicingKey))
                {
                    return RebootIndicatorType.ComponentBasedServicing;
                }

                if (HasKey(machine, WindowsUpdateKey))
                {
                    return RebootIndicatorType.WindowsUpdate;
                }

                using (RegistryKey sessionManager = machine.OpenSubKey(SessionManagerKey))
                {
                    if (sessionManager?.GetValue(PendingFileRenameOperationsValue) is string[] renames && renames.Length > 0)
                    {
                        return RebootIndicatorType.PendingFileRenameOperations;
                    }
                }
            }

            return RebootIndicatorType.None;
        }

        private static bool HasKey(RegistryKey root, string path)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                return key != null;
            }
        }
    }
}
