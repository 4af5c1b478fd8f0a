using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Win32;
using RalleZa.Types;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// The applications of the computer's uninstall entries (the machine's, its 32-bit view's and
    /// the current user's), their details, their removal, and a snapshot of the list to tell which
    /// came and went since it was taken.
    /// </summary>
    public static class InstalledSoftware
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string UninstallKey32 = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

        private static readonly object SnapshotLock = new object();
        private static List<InstalledApplication> snapshot;

        /// <summary>
        /// One entry per application shown in the system's list: entries with a display name that
        /// are neither system components nor updates of another entry, sorted by name.
        /// </summary>
        public static List<InstalledApplication> GetInstalledApplications()
        {
            return ReadEntries()
                .Select(entry => new InstalledApplication { Name = entry.Name, Publisher = entry.Publisher, Version = entry.Version })
                .GroupBy(application => application.GetHash())
                .Select(group => group.First())
                .OrderBy(application => application.Name, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>The details of the application with this name; an unknown name throws.</summary>
        public static InstalledApplicationDetails GetInstalledApplicationDetails(string name)
        {
            Entry entry = FindEntry(name);
            // A copy of the base type: the server's contract knows no subtype of it.
            return new InstalledApplicationDetails
            {
                Name = entry.Name,
                Publisher = entry.Publisher,
                Version = entry.Version,
                InstallDate = entry.InstallDate,
                InstallLocation = entry.InstallLocation,
                UninstallString = entry.UninstallString,
                EstimatedSizeKB = entry.EstimatedSizeKB
            };
        }

        /// <summary>
        /// Runs the application's quiet uninstall command, or else its uninstall command (an
        /// installer package is removed without questions), and waits for it.
        /// </summary>
        public static void UninstallApplication(string name)
        {
            Entry entry = FindEntry(name);
            string command = entry.QuietUninstallString ?? entry.UninstallString;
            if (string.IsNullOrWhiteSpace(command))
            {
                throw new InvalidOperationException("No uninstall command for " + name);
            }

            string program;
            string arguments;
            SplitCommand(command, out program, out arguments);
            if (entry.QuietUninstallString == null && program.EndsWith("msiexec.exe", StringComparison.OrdinalIgnoreCase))
            {
                arguments = arguments.Replace("/I", "/X").Replace("/i", "/x") + " /qn /norestart";
            }

            using (Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, CreateNoWindow = true }))
            {
                process.WaitForExit();
            }
        }

        public static bool HasSnapshot()
        {
            lock (SnapshotLock)
            {
                return snapshot != null;
            }
        }

        /// <summary>Keeps the list as the snapshot; null reads the applications installed now.</summary>
        public static void TakeSnapshot(List<InstalledApplication> applications)
        {
            List<InstalledApplication> taken = applications ?? GetInstalledApplications();
            lock (SnapshotLock)
            {
                snapshot = taken.ToList();
            }
        }

        public static List<InstalledApplication> GetAddedApplicationsSinceSnapshot(List<InstalledApplication> applications)
        {
            lock (SnapshotLock)
            {
                return Except(applications, snapshot);
            }
        }

        public static List<InstalledApplication> GetRemovedApplicationsSinceSnapshot(List<InstalledApplication> applications)
        {
            lock (SnapshotLock)
            {
                return Except(snapshot, applications);
            }
        }

        private static List<InstalledApplication> Except(List<InstalledApplication> from, List<InstalledApplication> other)
        {
            if (from == null || other == null)
            {
                return new List<InstalledApplication>();
            }

            HashSet<string> known = new HashSet<string>(other.Select(application => application.GetHash()));
            return from.Where(application => !known.Contains(application.GetHash())).ToList();
        }

        private static Entry FindEntry(string name)
        {
            Entry entry = ReadEntries().FirstOrDefault(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));
            if (entry == null)
            {
                throw new ArgumentException("No installed application " + name, nameof(name));
            }

            return entry;
        }

        private static IEnumerable<Entry> ReadEntries()
        {
            List<Entry> entries = new List<Entry>();
            ReadEntries(Registry.LocalMachine, UninstallKey, entries);
            ReadEntries(Registry.LocalMachine, UninstallKey32, entries);
            ReadEntries(Registry.CurrentUser, UninstallKey, entries);
            return entries;
        }

        private static void ReadEntries(RegistryKey hive, string path, List<Entry> entries)
        {
            using (RegistryKey uninstall = hive.OpenSubKey(path, false))
            {
                if (uninstall == null)
                {
                    return;
                }

                foreach (string subKeyName in uninstall.GetSubKeyNames())
                {
                    using (RegistryKey key = uninstall.OpenSubKey(subKeyName, false))
                    {
                        string name = key?.GetValue("DisplayName") as string;
                        if (string.IsNullOrWhiteSpace(name) || Convert.ToInt32(key.GetValue("SystemComponent", 0)) == 1 || key.GetValue("ParentKeyName") != null)
                        {
                            continue;
                        }

                        entries.Add(new Entry
                        {
                            Name = name.Trim(),
                            Publisher = key.GetValue("Publisher") as string,
                            Version = key.GetValue("DisplayVersion") as string,
                            InstallDate = key.GetValue("InstallDate") as string,
                            InstallLocation = key.GetValue("InstallLocation") as string,
                            UninstallString = key.GetValue("UninstallString") as string,
                            QuietUninstallString = key.GetValue("QuietUninstallString") as string,
                            EstimatedSizeKB = Convert.ToInt64(key.GetValue("EstimatedSize", 0))
                        });
                    }
                }
            }
        }

        /// <summary>Splits a command line into its program (quoted or up to the first space) and the rest.</summary>
        private static void SplitCommand(string command, out string program, out string arguments)
        {
            command = command.Trim();
            int end = command.StartsWith("\"") ? command.IndexOf('"', 1) : command.IndexOf(' ');
            if (end < 0)
            {
                program = command.Trim('"');
                arguments = string.Empty;
                return;
            }

            program = command.Substring(0, end + (command.StartsWith("\"") ? 1 : 0)).Trim('"');
            arguments = command.Substring(Math.Min(command.Length, end + 1)).Trim();
        }

        private sealed class Entry : InstalledApplicationDetails
        {
            public string QuietUninstallString { get; set; }
        }
    }
}
