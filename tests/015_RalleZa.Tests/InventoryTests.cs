using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// What the agent's inventory and control commands compute on this computer: the computer
    /// information, processes, installed applications, assets and counters, and the actions on
    /// processes.
    /// </summary>
    public class InventoryTests
    {
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        [Fact]
        public void ComputerInformationComesFromTheSettingsAndIsReadAnewAfterAnIdentifierChange()
        {
            string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            try
            {
                RuntimeSettings.ComputerName = "inventory-pc";
                RuntimeSettings.GroupName = "Lab";
                RuntimeSettings.DisplayCPU = true;
                RuntimeSettings.DisplayPrinters = true;

                ComputerInformation information = DataFactory.GetComputerInformation(true, false);
                Assert.Equal(RuntimeSettings.ComputerIdentifier, information.Identifier);
                Assert.Equal("inventory-pc", information.Name);
                Assert.Equal("Lab", information.Group);
                Assert.Equal(ReleaseVersion.CurrentVersionText, information.ClientVersion);
                Assert.Contains("CPU", information.Features.Split(','));
                // Printers are a feature only where there are printers.
                Assert.DoesNotContain("Printers", information.Features.Split(','));
                Assert.Contains("Printers", DataFactory.GetComputerInformation(true, true).Features.Split(','));
                Assert.True(information.UpTimeSeconds > 0);

                string before = information.Identifier;
                DataFactory.ChangeComputerIdentifier();
                string after = DataFactory.GetComputerInformation(false, false).Identifier;
                Assert.NotEqual(before, after);
                Assert.Equal(RuntimeSettings.ComputerIdentifier, after);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            }
        }

        [Fact]
        public void ProcessesCarryTheirProgramOwnerMemoryAndProcessorShare()
        {
            DataFactory.TakeProcessesUsageSnapshot();
            Stopwatch busy = Stopwatch.StartNew();
            while (busy.ElapsedMilliseconds < 300)
            {
            }

            using (Process current = Process.GetCurrentProcess())
            {
                RunningProcess own = Assert.Single(DataFactory.GetProcesses(true).Processes, p => p.Id == current.Id.ToString());
                Assert.Equal(current.ProcessName, own.Name);
                Assert.EndsWith(" KB", own.PrivateMemorySize);
                Assert.False(string.IsNullOrEmpty(own.FilePath));
                Assert.True(own.CPUPercentage > 0);
                if (!IsWindows)
                {
                    Assert.Equal(Environment.UserName, own.Username);
                }
            }
        }

        [Fact]
        public void KillProcessEndsTheProcessAndRefusesAnUnknownId()
        {
            if (IsWindows)
            {
                return;
            }

            using (Process sleeper = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false }))
            {
                ActionFactory.KillProcess(sleeper.Id.ToString());
                Assert.True(sleeper.WaitForExit(5000));
            }

            Assert.Throws<ArgumentException>(() => ActionFactory.KillProcess(int.MaxValue.ToString()));
            Assert.Throws<FormatException>(() => ActionFactory.KillProcess("notepad"));
        }

        [Fact]
        public void InstalledApplicationsComeFromTheUninstallEntriesAndAreRemovedByTheirCommand()
        {
            if (IsWindows)
            {
                return;
            }

            const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            string id = Guid.NewGuid().ToString("N");
            string marker = Path.Combine(Path.GetTempPath(), id + ".removed");
            string[] keys = { uninstall + @"\App" + id, uninstall + @"\Hidden" + id, uninstall + @"\Later" + id };
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keys[0]))
                {
                    key.SetValue("DisplayName", "Inventory App " + id);
                    key.SetValue("DisplayVersion", "1.2");
                    key.SetValue("Publisher", "Tests");
                    key.SetValue("QuietUninstallString", "/usr/bin/touch " + marker);
                }

                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keys[1]))
                {
                    key.SetValue("DisplayName", "Hidden Component " + id);
                    key.SetValue("SystemComponent", 1);
                }

                Assert.Contains(InstalledSoftware.GetInstalledApplications(), a => a.Name == "Inventory App " + id && a.Version == "1.2");
                Assert.DoesNotContain(InstalledSoftware.GetInstalledApplications(), a => a.Name == "Hidden Component " + id);
                InstalledSoftware.TakeSnapshot(null);

                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keys[2]))
                {
                    key.SetValue("DisplayName", "Later App " + id);
                }

                var now = InstalledSoftware.GetInstalledApplications();
                Assert.Equal("Later App " + id, Assert.Single(InstalledSoftware.GetAddedApplicationsSinceSnapshot(now)).Name);
                Assert.Empty(InstalledSoftware.GetRemovedApplicationsSinceSnapshot(now));

                Assert.Equal("Tests", InstalledSoftware.GetInstalledApplicationDetails("inventory app " + id).Publisher);
                InstalledSoftware.UninstallApplication("Inventory App " + id);
                Assert.True(File.Exists(marker));
                Assert.Throws<ArgumentException>(() => InstalledSoftware.UninstallApplication("No Such App " + id));
            }
            finally
            {
                foreach (string key in keys)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(key, false);
                }

                File.Delete(marker);
            }
        }

        [Fact]
        public void AssetsAndPerformanceCountersAreReadFromThisComputer()
        {
            Assets assets = DataFactory.GetComputerAssets();
            Assert.Contains(assets.Items, a => a.Category == "Processor" && a.Name == "Logical Processors" && a.Value == Environment.ProcessorCount.ToString());
            Assert.Contains(assets.Items, a => a.Category == "Hard Drive");

            Assert.Contains("Processor", DataFactory.GetPerformanceCounterCategories().Categories);
            Assert.Contains("_Total", DataFactory.GetPerformanceCounterInstances("Processor").Instances);
            Assert.Contains("% Processor Time", DataFactory.GetPerformanceCounters("Processor", "_Total").Counters);
        }

        [Fact]
        public void TheTaskSchedulerIsRefusedOffWindowsWithoutEndingTheProcess()
        {
            if (IsWindows)
            {
                return;
            }

            Assert.Throws<PlatformNotSupportedException>(() => new ScheduledTaskController().RunTask("Watchdog"));
            Assert.Throws<PlatformNotSupportedException>(() => DataFactory.GetAllTasks());
            // A TaskService that failed to construct would end the process from its finalizer.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
