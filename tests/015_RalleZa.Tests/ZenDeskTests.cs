using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using RalleZa.Service.Configuration.ZenDesk;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>Help desk tickets through stubs/zendesk on 127.0.0.1.</summary>
    public class ZenDeskTests : IDisposable
    {
        private static readonly string Dir = Path.Combine(Path.GetDirectoryName(typeof(ZenDeskTests).Assembly.Location), "zendesk");
        private readonly Process process;
        private readonly string url;

        public ZenDeskTests()
        {
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Dir, "zendesk_stub.py")}\" --data \"{Path.Combine(Dir, "agents.json")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            string line = process.StandardOutput.ReadLine() ?? throw new InvalidOperationException("the stand-in did not start");
            url = line.Substring("listening ".Length);
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }

        private string Tickets()
        {
            var client = new WebClient();
            client.Headers[HttpRequestHeader.Authorization] = ZenDeskAuthentication.GetNewBasicAuthentication("helpdesk@example.test", "secret").AuthorizationHeader;
            return client.DownloadString(url + "api/v2/tickets.json");
        }

        [Fact]
        public void TicketIsCreatedWithPasswordOrToken()
        {
            // The account the manager saved, read back as the agent's notifier reads it.
            string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            ZendeskConfiguration saved;
            try
            {
                RuntimeSettings.ZendeskSubdomain = url;
                RuntimeSettings.ZendeskUsername = "helpdesk@example.test";
                RuntimeSettings.ZendeskUsePassword = true;
                RuntimeSettings.ZendeskPasswordOrAPIToken = "secret";
                RuntimeSettings.ZendeskEmail = "agent@example.test";
                saved = RuntimeSettings.GetZendeskConfiguration();
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            }
            Assert.True(saved.UsePassword);
            var connection = new ZenDeskConnection(saved.Subdomain, ZenDeskAuthentication.GetNewBasicAuthentication(saved.Username, saved.PasswordOrAPIToken), saved.UseDefaultProxySettings, saved.ProxySettings);
            connection.CreateTicket("Agent", saved.Email, "Disk full on PC-01", "Drive C: has 1% free", NotificationPriority.CRITICAL);

            var byToken = new ZenDeskConnection(url, ZenDeskAuthentication.GetNewTokenAuthentication("helpdesk@example.test", "abc123token"), false, null);
            Assert.Equal(2, byToken.CreateTicketSync("Agent", "agent@example.test", "Test", "Test ticket", NotificationPriority.Normal, null));

            string tickets = Tickets();
            Assert.Contains("\"subject\": \"Disk full on PC-01\"", tickets);
            Assert.Contains("\"priority\": \"urgent\"", tickets);
            Assert.Contains("\"email\": \"agent@example.test\"", tickets);
            Assert.Contains("\"priority\": \"normal\"", tickets);
        }

        [Fact]
        public void RefusedOrUnreachableHelpDeskThrows()
        {
            var wrong = new ZenDeskConnection(url, ZenDeskAuthentication.GetNewTokenAuthentication("helpdesk@example.test", "secret"), false, null);
            WebException refused = Assert.Throws<WebException>(() => wrong.CreateTicket("Agent", "agent@example.test", "s", "c", NotificationPriority.LOW));
            Assert.Contains("401", refused.Message);

            var connection = new ZenDeskConnection(url, ZenDeskAuthentication.GetNewBasicAuthentication("helpdesk@example.test", "secret"), false, null);
            Assert.Contains("422", Assert.Throws<WebException>(() => connection.CreateTicket("Agent", "agent@example.test", "s", "", NotificationPriority.LOW)).Message);
            Assert.Contains("\"count\": 0", Tickets());

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var unreachable = new ZenDeskConnection("http://127.0.0.1:" + closedPort, ZenDeskAuthentication.GetNewBasicAuthentication("helpdesk@example.test", "secret"), false, null);
            Assert.Throws<WebException>(() => unreachable.CreateTicketSync("Agent", "agent@example.test", "s", "c", NotificationPriority.LOW, TimeSpan.FromSeconds(5)));

            Assert.Null(ZenDeskAuthentication.GetNewBasicAuthentication("helpdesk@example.test", ""));
        }
    }
}
