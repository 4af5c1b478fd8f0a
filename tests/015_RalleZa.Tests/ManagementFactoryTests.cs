using System;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Management;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>Finding this computer's IIS and domain, as the agent's configuration report and the manager's IIS and directory pages do.</summary>
    public class ManagementFactoryTests
    {
        [Fact]
        public void IisIsFoundByItsSetupVersionAndNoDomainHere()
        {
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp"));
            Assert.Null(Factory.GetIISVersion(true));
            Assert.Null(Factory.GetIISManager());
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\InetStp"))
                {
                    key.SetValue("MajorVersion", 10, RegistryValueKind.DWord);
                    key.SetValue("MinorVersion", 0, RegistryValueKind.DWord);
                }
                Assert.Null(Factory.GetIISVersion(false));
                Assert.Equal(new Version(10, 0), Factory.GetIISVersion(true));
                Assert.Throws<NotSupportedException>(() => Factory.GetIISManager());
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\InetStp", false);
            }
            Assert.Null(Factory.GetIISVersion(true));

            Assert.Null(Factory.GetADInfo());
            Assert.Throws<InvalidOperationException>(() => Factory.GetADManager());
        }
    }
}
