using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ELLEDEX.Framework.Utils;
using RalleZa.Types;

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
        /// The fixed drives that are ready, with their size and free space, and whether files may
        /// be browsed and e-mailed from them.
        /// </summary>
        public static HardDrives GetHardDrives()
        {
            return new HardDrives
            {
                Drives = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed && d.IsReady).Select(ToHardDrive).ToList(),
                EmailEnabled = RuntimeSettings.EmailFilesEnabled,
                FileBrowsingEnabled = RuntimeSettings.FileBrowsingEnabled
            };
        }

        private static HardDrive ToHardDrive(DriveInfo drive)
        {
            long total = drive.TotalSize;
            long free = drive.AvailableFreeSpace;
            return new HardDrive
            {
                Id = drive.Name,
                Name = string.IsNullOrEmpty(drive.VolumeLabel) ? drive.Name : drive.VolumeLabel,
                Path = drive.RootDirectory.FullName,
                TotalSizeBytes = (ulong)total,
                TotalSize = FormatSize(total),
                FreeSize = FormatSize(free),
                FreeSizeMB = (int)(free / (1024 * 1024)),
                FreePercentage = total == 0 ? 0 : (int)(100 * free / total)
            };
        }

        private static string FormatSize(long bytes)
        {
            return (bytes / (1024.0 * 1024 * 1024)).ToString("0.##", CultureInfo.InvariantCulture) + " GB";
        }

        public static double ConvertCelsiusToFahrenheit(double celsius)
        {
            return celsius * 9 / 5 + 32;
        }

        public static double ConvertFahrenheitToCelsius(double fahrenheit)
        {
            return (fahrenheit - 32) * 5 / 9;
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
