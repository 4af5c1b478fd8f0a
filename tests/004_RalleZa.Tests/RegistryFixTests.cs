using Microsoft.Win32;
using RalleZa.Service.Configuration;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The agent's start-up registry fix of the service start timeout, on Mono's registry (the
    /// machine hive in a temporary folder): a short timeout is kept in the settings and raised, and
    /// put back when restored.
    /// </summary>
    [Collection("registry")]
    public sealed class RegistryFixTests
    {
        private const string ControlKey = @"SYSTEM\CurrentControlSet\Control";

        static RegistryFixTests()
        {
            RegistryEditorTests.UseTemporaryMachineStore();
            GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
        }

        [Fact]
        public void ShortServiceTimeoutIsBackedUpRaisedAndRestored()
        {
            using (var control = Registry.LocalMachine.CreateSubKey(ControlKey))
            {
                control.SetValue("ServicesPipeTimeout", 30000, RegistryValueKind.DWord);
            }
            var fix = new ServiceTimeoutFix();

            Assert.True(fix.NeedsTimeoutBackup());
            fix.BackupTimeout();
            Assert.Equal(90000, Registry.LocalMachine.OpenSubKey(ControlKey).GetValue("ServicesPipeTimeout"));
            Assert.Equal(30000, RuntimeSettings.ServiceStartupTimeoutBackup);
            Assert.False(fix.NeedsTimeoutBackup());

            fix.RestoreTimeout();
            Assert.Equal(30000, Registry.LocalMachine.OpenSubKey(ControlKey).GetValue("ServicesPipeTimeout"));
        }
    }
}
