using System;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Helpers;
using RalleZa.Service.Configuration.Management;
using RalleZa.Types;
using RalleZa.Types.GroupPolicies;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// What the agent reads about this computer's state for its monitoring and commands: a pending
    /// restart, the printers, and the group policy the server sent.
    /// </summary>
    public class AgentStateTests
    {
        [Fact]
        public void RebootIndicatorFollowsWindowsPendingRestartMarks()
        {
            const string servicing = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Component Based Servicing\RebootPending";
            const string sessionManager = @"SYSTEM\CurrentControlSet\Control\Session Manager";
            Registry.LocalMachine.DeleteSubKeyTree(servicing, false);
            try
            {
                Assert.Equal(RebootIndicatorType.None, SystemInfoHelper.GetRebootIndicator());

                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(sessionManager))
                {
                    key.SetValue("PendingFileRenameOperations", new[] { @"\??\C:\old.dll", "" }, RegistryValueKind.MultiString);
                }
                Assert.Equal(RebootIndicatorType.PendingFileRenameOperations, SystemInfoHelper.GetRebootIndicator());

                // The servicing stack's mark is named before the file renames.
                Registry.LocalMachine.CreateSubKey(servicing).Dispose();
                Assert.Equal(RebootIndicatorType.ComponentBasedServicing, SystemInfoHelper.GetRebootIndicator());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(servicing, false);
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(sessionManager, true))
                {
                    key?.DeleteValue("PendingFileRenameOperations", false);
                }
            }
        }

        [Fact]
        public void PrinterCommandsRefuseAPrinterThatIsNotInstalled()
        {
            var printers = new PrintersManager();
            string missing = "no-such-printer-" + Guid.NewGuid().ToString("N");
            Assert.DoesNotContain(printers.GetPrinters(), printer => printer.Name == missing);

            Assert.Throws<ArgumentException>(() => printers.GetPrinterDetails(missing));
            Assert.Throws<ArgumentException>(() => printers.PauseJob(missing, "1"));
            Assert.Throws<ArgumentException>(() => printers.DeleteAllJobs(missing));
            Assert.Throws<ArgumentException>(() => printers.SetDefaultPrinter(missing));
        }

        [Fact]
        public void GroupPolicyBytesAreKeptAtTheirSerialNumberUntilCleaned()
        {
            string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            try
            {
                RuntimeSettings.SetAgentGroupPolicy(new GroupPolicyAgentResponse { SerialNumber = 7, GroupPolicyBytes = new byte[] { 1, 2, 3 } });
                Assert.Equal(7, RuntimeSettings.GroupPolicySerialNumber);
                Assert.Equal(new byte[] { 1, 2, 3 }, RuntimeSettings.AgentGroupPolicy);

                // The next policy request then asks from serial number 0.
                RuntimeSettings.CleanGroupPolicy();
                Assert.Equal(0, RuntimeSettings.GroupPolicySerialNumber);
                Assert.Null(RuntimeSettings.AgentGroupPolicy);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            }
        }
    }
}
