using System;
using System.Collections.Concurrent;
using System.Linq;
using RalleZa.Service.Configuration.Management.ERA;
using RalleZa.Service.Configuration.Management.ERA.Types.Proxy;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The antivirus console jobs of the agent and the manager, run through Management.ERA.ERAManager
    /// against the console stand-in (stubs/antivirus-console and its data.json) on 127.0.0.1.
    /// </summary>
    public class EraTests
    {
        private static StandInServer StartConsole() => new StandInServer("antivirus-console", "antivirus_console_stub.py");

        private static ERAManager Connect(StandInServer console) => new ERAManager("127.0.0.1", "eraadmin", "Era-Test-1", console.Port, false);

        [Fact]
        public void OverviewCarriesTheConsoleStateOrTheReasonItFailed()
        {
            using (var console = StartConsole())
            {
                ERAOverview overview = Connect(console).GetOverview();
                Assert.False(overview.IsError);
                Assert.Equal("5.2.26", overview.ServerVersion);
                Assert.Equal(3, overview.ClientCount);
                Assert.Equal(1, overview.ClientsWithThreats);

                Assert.False(new ERAManager("127.0.0.1", @"CONTOSO\avadmin", "Win-Test-1", console.Port, true).GetOverview().IsError);
                // A console account is no Windows account, and the other way round.
                Assert.True(new ERAManager("127.0.0.1", "eraadmin", "Era-Test-1", console.Port, true).GetOverview().IsError);
                ERAOverview refused = new ERAManager("127.0.0.1", "eraadmin", "wrong", console.Port, false).GetOverview();
                Assert.True(refused.IsError);
                Assert.False(string.IsNullOrWhiteSpace(refused.ErrorMessage));
            }
        }

        [Fact]
        public void LicencesAreReportedAsTheConsoleGivesThem()
        {
            using (var console = StartConsole())
            {
                ERALicenseDetails licence = Connect(console).GetLicenseInfo().Licenses.Single();
                Assert.Equal(25, licence.Seats);
                Assert.Equal(new DateTime(2023, 12, 31), licence.ExpirationDate);
            }
        }

        [Fact]
        public void ClientsArePagedFilteredAndShownWithTheirScans()
        {
            using (var console = StartConsole())
            {
                ERAManager era = Connect(console);
                ERAClients page = era.GetClients(1, 1, ERAClientFilter.All);
                Assert.Equal(3, page.TotalCount);
                Assert.Equal(new[] { "PC-002" }, page.Clients.Select(c => c.Name));
                Assert.Equal(3, era.GetClients(0, 0, ERAClientFilter.All).Clients.Count);
                ERAClient infected = era.GetClients(0, 0, ERAClientFilter.WithThreats).Clients.Single();
                Assert.Equal(new object[] { 1, 1 }, new object[] { infected.Id, infected.ThreatCount });
                Assert.Throws<ArgumentOutOfRangeException>(() => era.GetClients(0, 0, (ERAClientFilter)7));

                ERAClientDetails server = era.GetClientDetails(3);
                Assert.Equal("File Security", server.ProductName);
                Assert.Null(server.LastConnected);

                ERAClientScan scan = era.GetClientScans("1", 0).Scans.Single();
                Assert.Equal(1, scan.Infected);
                ERAClientScanDetails details = era.GetClientScanDetails(scan.Id);
                Assert.Equal(1, details.ClientId);
                Assert.Contains("Win32/Agent.XYZ trojan", details.Log.Single().Text);
            }
        }

        [Fact]
        public void ClientTasksScanAndUpdateSignatures()
        {
            using (var console = StartConsole())
            {
                ERAManager era = Connect(console);
                era.ExecuteClientTask(3, ERAClientTask.UpdateSignatures);
                Assert.Equal("28114 (20240502)", era.GetClientDetails(3).VirusSignatureDb);

                era.ExecuteClientTask(1, ERAClientTask.Scan);
                ERAClientScans scans = era.GetClientScans("1", 1);
                Assert.Equal(48211, scans.Scans.Single().Scanned);
                Assert.Equal(2, era.GetClientScans("1", 0).Scans.Count);
                Assert.Throws<ArgumentOutOfRangeException>(() => era.ExecuteClientTask(1, (ERAClientTask)5));
                Assert.Throws<InvalidOperationException>(() => era.ExecuteClientTask(99, ERAClientTask.Scan));
            }
        }

        [Fact]
        public void ThreatChecksReportEachThreatOnce()
        {
            using (var console = StartConsole())
            using (ERAManager era = Connect(console))
            {
                var raised = new BlockingCollection<Tuple<ProxyERAClient, ProxyERAThreat>>();
                era.OnNewClientThreat += (client, threat) => raised.Add(Tuple.Create(client, threat));
                era.NotificationChecksEnabled = true;
                Assert.True(raised.TryTake(out Tuple<ProxyERAClient, ProxyERAThreat> found, TimeSpan.FromSeconds(20)));
                Assert.Equal("PC-001", found.Item1.Name);
                Assert.Equal("Win32/Agent.XYZ trojan", found.Item2.Threat);

                era.NotificationChecksEnabled = false;
                era.NotificationChecksEnabled = true;
                Assert.False(raised.TryTake(out _, TimeSpan.FromSeconds(2)));
            }
        }
    }
}
