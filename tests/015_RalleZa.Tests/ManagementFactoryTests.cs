using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Management;
using RalleZa.Service.Configuration.Management.Interfaces;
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
            // IIS's configuration, in the windir of a computer where IIS is set up
            string windir = Environment.GetEnvironmentVariable("windir");
            string folder = Path.Combine(Path.GetTempPath(), "iis-" + Guid.NewGuid().ToString("N"));
            string config = Path.Combine(folder, "System32", "inetsrv", "config");
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\InetStp"))
                {
                    key.SetValue("MajorVersion", 10, RegistryValueKind.DWord);
                    key.SetValue("MinorVersion", 0, RegistryValueKind.DWord);
                }
                Directory.CreateDirectory(config);
                File.WriteAllText(Path.Combine(config, "applicationHost.config"),
                    "<configuration><system.applicationHost><applicationPools><add name=\"DefaultAppPool\" /><add name=\"Reports\" autoStart=\"false\" /></applicationPools>" +
                    "<sites><site name=\"Default Web Site\" id=\"1\" /><site name=\"Reports\" id=\"2\" serverAutoStart=\"false\" /></sites></system.applicationHost></configuration>");
                Environment.SetEnvironmentVariable("windir", folder);
                Assert.Null(Factory.GetIISVersion(false));
                Assert.Equal(new Version(10, 0), Factory.GetIISVersion(true));

                IIISManager manager = Factory.GetIISManager();
                Assert.Equal(new[] { "Default Web Site Started", "Reports Stopped" }, manager.WebSites.Select(site => site.Name + " " + site.State));
                Assert.Equal(new[] { "DefaultAppPool Started", "Reports Stopped" }, manager.ApplicationPools.Select(pool => pool.Name + " " + pool.State));

                // A stopped pool is started, not recycled; the lists show the change at the next UpdateState.
                Assert.Throws<InvalidOperationException>(() => manager.RecycleApplicationPool("Reports"));
                manager.StartApplicationPool("Reports");
                Assert.Equal(IISObjectState.Stopped, manager.ApplicationPools[1].State);
                manager.UpdateState();
                Assert.Equal(IISObjectState.Started, manager.ApplicationPools[1].State);
                manager.RecycleApplicationPool("reports");

                // The agent saw a pool stop: it is taken as stopped until the next UpdateState.
                manager.ApplicationPools[0].MarkAsStopped();
                Assert.Equal(IISObjectState.Stopped, manager.ApplicationPools[0].State);
                manager.UpdateState();
                Assert.Equal(new[] { "DefaultAppPool Started", "Reports Started" }, manager.ApplicationPools.Select(pool => pool.Name + " " + pool.State));

                // The server stops a site and a pool (a site restart is a stop and a start).
                manager.StopWebSite("default web site");
                manager.StopApplicationPool("Reports");
                manager.UpdateState();
                Assert.Equal(new[] { "Default Web Site Stopped", "Reports Stopped" }, manager.WebSites.Select(site => site.Name + " " + site.State));
                Assert.Equal(IISObjectState.Stopped, manager.ApplicationPools[1].State);
                manager.StartWebSite("Default Web Site");
                manager.UpdateState();
                Assert.Equal(IISObjectState.Started, manager.WebSites[0].State);

                // An unknown site or pool fails the command (the agent reports a general failure).
                Assert.Throws<ArgumentException>(() => manager.StartApplicationPool("Missing"));
                Assert.Throws<ArgumentException>(() => manager.StopWebSite("Missing"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("windir", windir);
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\InetStp", false);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            Assert.Null(Factory.GetIISVersion(true));

            Assert.Null(Factory.GetADInfo());
            Assert.Throws<InvalidOperationException>(() => Factory.GetADManager());
        }
    }
}
