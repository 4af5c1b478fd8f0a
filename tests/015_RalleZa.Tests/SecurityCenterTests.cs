using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using RalleZa.Service.Configuration.Management.SecurityCenter;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>The agent's security center watch over the products the stand-in's entries describe.</summary>
    public class SecurityCenterTests : IDisposable
    {
        // Product states: 0x1000 on and up to date, 0x1010 on and outdated, 0x0000 off.
        private static readonly SecurityCenterEntry Outdated = new SecurityCenterEntry { Kind = SecurityCenterEntryKind.Antivirus, DisplayName = "Outdated AV", ProductState = 0x061010, Version = "2.1" };
        private static readonly SecurityCenterEntry Disabled = new SecurityCenterEntry { Kind = SecurityCenterEntryKind.Antivirus, DisplayName = "Disabled AV", ProductState = 0x060000 };
        private static readonly SecurityCenterEntry WindowsFirewall = new SecurityCenterEntry { Kind = SecurityCenterEntryKind.WindowsFirewall, DisplayName = "Windows Firewall" };
        private static readonly SecurityCenterEntry OtherFirewall = new SecurityCenterEntry { Kind = SecurityCenterEntryKind.Firewall, DisplayName = "Other Firewall", InstanceGuid = "{1}", ProductState = 0x061000 };

        public SecurityCenterTests()
        {
            SecurityCenterController.Persister = new SecurityProductStatePersister();
        }

        public void Dispose()
        {
            WindowsSecurityCenter.SetEntries(new SecurityCenterEntry[0]);
            File.Delete(Path.Combine(RuntimeSettings.StartPath, "SecurityProductStates.txt"));
        }

        [Fact]
        public void ProductsAreReadFromTheSecurityCenter()
        {
            WindowsSecurityCenter.SetEntries(new[] { Outdated, WindowsFirewall, new SecurityCenterEntry { Kind = SecurityCenterEntryKind.UserAccountControl, DisplayName = "UAC", Enabled = true } });

            var products = SecurityCenterController.GetSecurityProducts();

            var antivirus = (AntivirusProduct)products[0];
            Assert.True(antivirus.Enabled);
            Assert.False(antivirus.Updated);
            Assert.Equal(0x061010, antivirus.StatusCode);
            var firewall = (FirewallProduct)products[1];
            Assert.False(firewall.Enabled);
            Assert.True(firewall.BuiltIn && firewall.CanEdit);
            Assert.True(((UserAccessControlProduct)products[2]).Enabled);
        }

        [Fact]
        public void BadStatesAreRaisedOnceAfterTheDelay()
        {
            WindowsSecurityCenter.SetEntries(new[] { Outdated, Disabled, WindowsFirewall, OtherFirewall });
            var raised = new List<string>();
            using (var controller = new SecurityCenterController { StatusChangeCheckInterval = 100, NotificationDelayInSeconds = 1 })
            {
                controller.OnAntivirusDisabled += p => { lock (raised) { raised.Add("disabled " + p.Name); } };
                controller.OnAntivirusOutdated += p => { lock (raised) { raised.Add("outdated " + p.Name); } };
                controller.OnFirewallDisabled += p => { lock (raised) { raised.Add("firewall " + p.Name); } };

                // Not before the delay; the Windows firewall being off is no alarm while another firewall is on.
                Thread.Sleep(500);
                Assert.Empty(raised);
                SpinWait.SpinUntil(() => { lock (raised) { return raised.Count >= 2; } }, 10000);
                Assert.Equal(new[] { "disabled Disabled AV", "outdated Outdated AV" }, raised.OrderBy(r => r));

                WindowsSecurityCenter.SetEntries(new[] { Outdated, WindowsFirewall, new SecurityCenterEntry { Kind = SecurityCenterEntryKind.Firewall, DisplayName = "Other Firewall", ProductState = 0 } });
                SpinWait.SpinUntil(() => { lock (raised) { return raised.Count >= 4; } }, 10000);
                Assert.Equal(new[] { "firewall Other Firewall", "firewall Windows Firewall" }, raised.Skip(2).OrderBy(r => r));
            }

            // Known bad states are not raised again by the next start (once a check still running has saved them).
            Thread.Sleep(300);
            using (var controller = new SecurityCenterController { StatusChangeCheckInterval = 100, NotificationDelayInSeconds = 0 })
            {
                controller.OnAntivirusOutdated += p => { lock (raised) { raised.Add("outdated " + p.Name); } };
                Thread.Sleep(500);
                Assert.Equal(4, raised.Count);
            }
        }
    }
}
