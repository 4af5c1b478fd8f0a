using System;
using ELLEDEX.Framework.Utils;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Facts about this computer that the agent and the manager read.
    /// </summary>
    public static partial class DataFactory
    {
        /// <summary>The name under which the session helper starts at every log-on.</summary>
        private const string UserSessionTaskName = "PCMonitorTask";

        /// <summary>
        /// Windows names its edition in ProductOptions: WinNT on a workstation, ServerNT on a
        /// server and LanmanNT on a domain controller.
        /// </summary>
        public static bool IsServerOperatingSystem()
        {
            using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\ProductOptions"))
            {
                string productType = key?.GetValue("ProductType") as string;
                return productType == "ServerNT" || productType == "LanmanNT";
            }
        }

        /// <summary>
        /// Takes the session helper out of the log-on start of every user (remove), or puts it back.
        /// Returns whether the start entry is as asked.
        /// </summary>
        public static bool RemovePCMonitorTaskToAllUsers(bool remove)
        {
            Registry run = new Registry(@"Microsoft\Windows\CurrentVersion\Run", false);
            if (remove)
            {
                return run.Read(UserSessionTaskName) == null || run.DeleteValue(UserSessionTaskName);
            }
            return run.Write(UserSessionTaskName, "\"" + RuntimeSettings.StartPath + UserSessionTaskName + ".exe\"");
        }
    }
}
