using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Win32;
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Integration.PagerDuty;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Types;
using Xunit;

/// <summary>
/// The agent's notification filter and its channels: syslog over UDP on 127.0.0.1 and incident
/// events to stubs/pagerduty.
/// </summary>
public class NotificationChannelsTests
{
    [Fact]
    public void FilterDropsBlockedMaintenanceAndRepeatedNotifications()
    {
        var channel = new RecordingChannel();
        bool maintenance = false;
        using (var manager = new NotificationManager(() => maintenance, new NullEventLog(), (source, message) => { }, (code, e) => true, new List<INotificationChannel> { channel }, false))
        {
            Assert.True(manager.AddNotification(Alert("first")));
            // A non-repeating notification is blocked by its identifier until unblocked.
            Assert.False(manager.AddNotification(Alert("second")));
            manager.UnblockAllNonRepeatingNotification();

            maintenance = true;
            Assert.False(manager.AddNotification(Alert("third")));
            maintenance = false;

            manager.BlockNotifications(DateTime.Now.AddMinutes(5));
            Assert.False(manager.AddNotification(Alert("fourth"), true));
            manager.AllowNotifications();

            Assert.True(manager.AddNotification(Alert("fifth")));
            Assert.Equal(new[] { "first", "fifth" }, channel.Sent.ConvertAll(n => n.NotificationMessages[0].Parameters[0]));
        }
    }

    [Fact]
    public void SyslogAndIncidentChannelsReachTheirServers()
    {
        using (var syslog = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            int port = ((IPEndPoint)syslog.Client.LocalEndPoint).Port;
            syslog.Client.ReceiveTimeout = 10000;
            var notifier = new SyslogNotifier(() => new SyslogNotifier.SyslogSettings(true, "127.0.0.1", port, "local0", "Agent"), (source, message) => { });
            Assert.True(notifier.Send(Alert("disk")));
            IPEndPoint from = null;
            string datagram = Encoding.UTF8.GetString(syslog.Receive(ref from));
            // local0 (16) * 8 + critical (2)
            Assert.StartsWith("<130>", datagram);
            Assert.Contains(" Agent: ", datagram);
        }

        string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
        GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
        string stub = Path.Combine(Path.GetDirectoryName(typeof(NotificationChannelsTests).Assembly.Location), "pagerduty", "pagerduty_stub.py");
        using (Process process = Process.Start(new ProcessStartInfo("python3", "\"" + stub + "\" --keys service-key-1") { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            try
            {
                string url = process.StandardOutput.ReadLine().Substring("listening ".Length);
                RuntimeSettings.PagerDutyEventsAddress = url + "generic/2010-04-15/create_event.json";
                var config = new PagerdutyConfiguration { Enabled = true, ServiceKey = "service-key-1", ForwardCriticalPriority = true };
                var notifier = new PagerDutyNotifier(() => config, (source, message) => { });
                Assert.True(notifier.Send(Alert("disk")));
                config.ServiceKey = "unknown";
                Assert.False(notifier.Send(Alert("disk")));

                string events = new WebClient().DownloadString(url + "events");
                Assert.Contains("\"service_key\": \"service-key-1\"", events);
                Assert.Contains("\"description\": \"(CRITICAL)", events);
                Assert.DoesNotContain("unknown", events);
            }
            finally
            {
                process.Kill();
                process.WaitForExit();
                Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            }
        }
    }

    private static Notification Alert(string text)
    {
        var notification = new Notification(NotificationType.LOW_MEMORY, NotificationPriority.CRITICAL);
        notification.AddTitle(new NotificationMessage(NotificationTemplate.GENERAL_MESSAGE, text));
        return notification;
    }

    internal sealed class RecordingChannel : INotificationChannel
    {
        public List<Notification> Sent { get; } = new List<Notification>();

        public bool IsAvailable() => true;

        public bool Send(Notification notification)
        {
            Sent.Add(notification);
            return true;
        }

        public void Dispose()
        {
        }
    }

    internal sealed class NullEventLog : IEventLogWriter
    {
        public void WriteEntry(string source, string message, EventLogEntryType entryType)
        {
        }

        public void WriteAuditEntry(string source, string message, EventLogEntryType entryType)
        {
        }

        public string GetSource() => "test";
    }
}
