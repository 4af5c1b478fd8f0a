using System;
using System.Collections.Generic;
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
        /// The hardware sensors (temperatures, fans, voltages) and their readings. No sensor source
        /// is joined to this part, so none is found: the list of devices is empty.
        /// </summary>
        public static HardwareInfo GetHardwareInfo(UnitOfMeasure unitOfMeasure)
        {
            return new HardwareInfo { HardwareDevices = new List<HardwareDevice>() };
        }

        /// <summary>
        /// The sensors as the configuration lists them; the arguments choose what a sensor source
        /// reads (values, hard disks, and whether it stays open for CloseHardwareInfo).
        /// </summary>
        public static HardwareInfo GetHardwareInfo(bool readValues, bool skipHardDisks, bool keepOpen)
        {
            return GetHardwareInfo(RuntimeSettings.UnitOfMeasure);
        }

        /// <summary>Releases the sensor source; with none open there is nothing to release.</summary>
        public static void CloseHardwareInfo()
        {
        }

        /// <summary>
        /// The scheduled tasks of this computer, from the Task Scheduler (a Windows service: elsewhere
        /// this throws PlatformNotSupportedException).
        /// </summary>
        public static Tasks GetAllTasks()
        {
            return new Tasks { ExistingTasks = new ScheduledTaskController().GetTasks() };
        }

        /// <summary>
        /// Remote control v2 is taken to need Windows 7 or later (Windows NT 6.1), as the manager's
        /// own version checks name it; elsewhere it is not supported.
        /// </summary>
        public static bool IsRCV2Supported()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version >= new Version(6, 1);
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
