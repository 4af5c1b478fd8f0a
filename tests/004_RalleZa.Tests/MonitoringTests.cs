using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using ELLEDEX.Framework.Common;
using Microsoft.Win32;
using RalleZa;
using RalleZa.Service.Configuration;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Tests;
using RalleZa.Service.Configuration.ZenDesk;
using RalleZa.Service.Notifications;
using RalleZa.Types;
using RalleZa.Types.Reporting.Data;
using Xunit;

/// <summary>
/// The agent's monitoring as its service joins it: the server's notification channel with its
/// disk queue, help desk tickets (stubs/zendesk), a ping monitor that fires and clears, and the
/// report collectors' statistics as the server receives them.
/// </summary>
public sealed class MonitoringTests : IDisposable
{
    private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");

    public MonitoringTests()
    {
        GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
    }

    public void Dispose()
    {
        Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
        string data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), publisher);
        if (Directory.Exists(data))
        {
            Directory.Delete(data, true);
        }
    }

    [Fact]
    public void ServerChannelSendsThroughItsDiskQueueAndReplaysWhatTheLastRunLeft()
    {
        // A notification the last run queued and never sent (the dispatcher's queue, by its name).
        using (var left = NotificationAdapterFactory.CreateNotificationAdapter("PCMonitor_Notifications_1"))
        {
            left.SetValue(new NotificationAdapter(Alert("left", NotificationPriority.CRITICAL)));
        }

        var server = new Server();
        using (var dispatcher = new NotificationDispatcher(() => server.Manager, () => "computer-1", (source, message) => { }))
        {
            Notification replayed = Assert.Single(dispatcher.GetRecentNotifications());
            Assert.Equal("left", replayed.NotificationMessages[0].Parameters[0]);

            Assert.True(dispatcher.Send(Alert("disk", NotificationPriority.CRITICAL)));
            server.Refuse = true;
            Assert.False(dispatcher.Send(Alert("port", NotificationPriority.CRITICAL)));
        }
        Notification sent = (Notification)server.CallsOf(nameof(IRequestManager.SendNotification)).First()[0];
        Assert.Equal("computer-1", sent.ComputerIdentifier);
        Assert.Equal("disk", sent.NotificationMessages[0].Parameters[0]);
    }

    [Fact]
    public void TheFirstPushAfterStartKeepsWhatTheLastRunLeftQueued()
    {
        using (var left = NotificationAdapterFactory.CreateNotificationAdapter("PCMonitor_Notifications_1"))
        {
            left.SetValue(new NotificationAdapter(Alert("left", NotificationPriority.CRITICAL)));
        }
        using (var queue = NotificationAdapterFactory.CreateNotificationAdapter("PCMonitor_Notifications_1"))
        {
            queue.SetValue(new NotificationAdapter(Alert("new", NotificationPriority.CRITICAL)));
            Assert.Equal("left", queue.GetValue().Notification.NotificationMessages[0].Parameters[0]);
            Assert.Equal("new", queue.GetValue().Notification.NotificationMessages[0].Parameters[0]);
        }
    }

    [Fact]
    public void HelpDeskTicketsArePrefixedByPriorityAndSentOnlyForForwardedOnes()
    {
        string dir = Path.Combine(Path.GetDirectoryName(typeof(MonitoringTests).Assembly.Location), "zendesk");
        using (Process process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(dir, "zendesk_stub.py")}\" --data \"{Path.Combine(dir, "agents.json")}\"") { UseShellExecute = false, RedirectStandardOutput = true }))
        {
            try
            {
                string url = process.StandardOutput.ReadLine().Substring("listening ".Length);
                var config = new ZendeskConfiguration
                {
                    Enabled = true, Subdomain = url, Username = "helpdesk@example.test", UsePassword = true, PasswordOrAPIToken = "secret",
                    Email = "agent@example.test", ForwardCriticalPriority = true
                };
                var notifier = new ZendeskNotifier(() => config, (source, message) => { });
                Assert.True(notifier.Send(Alert("disk", NotificationPriority.CRITICAL)));
                Assert.False(notifier.Send(Alert("port", NotificationPriority.NORMAL)));

                var client = new WebClient();
                client.Headers[HttpRequestHeader.Authorization] = ZenDeskAuthentication.GetNewBasicAuthentication("helpdesk@example.test", "secret").AuthorizationHeader;
                string tickets = client.DownloadString(url + "api/v2/tickets.json");
                Assert.Contains("\"priority\": \"urgent\"", tickets);
                Assert.Contains("\"description\": \"(CRITICAL) ", tickets);
                Assert.Contains("\"count\": 1", tickets);
            }
            finally
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }

    [Fact]
    public void UnansweredPingAlertsOnceUntilTheDeviceAnswersAgain()
    {
        var channel = new NotificationChannelsTests.RecordingChannel();
        var service = (MonitorService)FormatterServices.GetUninitializedObject(typeof(MonitorService));
        foreach (string field in new[] { "deviceLastSeen", "deviceLastReply", "deviceLastAlert" })
        {
            Set(service, field, new ConcurrentList<string, DateTimeWrapper>());
        }
        Set(service, "deviceState", new ConcurrentList<string, object>());
        Set(service, "errorNotificationIds", new ConcurrentList<string, string>());
        Set(service, "recoveryNotificationIds", new ConcurrentList<string, string>());
        var filter = new NotificationManager(() => false, new NotificationChannelsTests.NullEventLog(), (source, message) => { }, (code, e) => true,
            new List<INotificationChannel> { channel }, false);
        Set(service, "notificationFilter", filter);
        MethodInfo record = typeof(MonitorService).GetMethod("RecordPingResult", BindingFlags.Instance | BindingFlags.NonPublic);
        var device = new PingResponse { Address = "127.0.0.1" };

        // As SyncPingResponses' replies come in: -1 is no answer.
        record.Invoke(service, new object[] { -1L, device, null, "timed out" });
        record.Invoke(service, new object[] { -1L, device, null, "timed out" });
        Notification alert = Assert.Single(channel.Sent);
        Assert.Equal(NotificationType.PING_ERROR, alert.Type);
        Assert.True(filter.IsNotificationBlocked(alert.Identifier));

        record.Invoke(service, new object[] { 3L, device, null, null });
        Assert.False(filter.IsNotificationBlocked(alert.Identifier));
    }

    [Fact]
    public void AHangCheckAskedTwiceAtOnceListsTheSessionOnce()
    {
        // The process listing of another session, as the session's tray helper answers it.
        int listings = 0;
        var condition = new ProcessCondition { ProcessName = "app.exe", SendNotificationWhenHang = true };
        var monitor = new ProcessConditionMonitor((session, conditions) =>
        {
            System.Threading.Interlocked.Increment(ref listings);
            System.Threading.Thread.Sleep(500);
            return new List<ProcessStatus> { new ProcessStatus { Condition = condition, IsHanged = true } };
        });
        var processes = new RunningProcesses { Processes = new List<RunningProcess> { new RunningProcess { FileName = "app.exe", SessionId = Process.GetCurrentProcess().SessionId + 1 } } };

        monitor.CheckProcessConditions(new[] { condition }, processes);
        monitor.CheckProcessConditions(new[] { condition }, processes);
        System.Threading.Thread.Sleep(1000);
        Assert.Equal(1, listings);
    }

    [Fact]
    public void ServerMonitoringProfileAlertsUnderItsOwnId()
    {
        // The agent's server endpoint (its configuration file) and the server's stand-in handing out the
        // monitoring profiles of monitoring.json: profile 7 wants a low system disk alert below 98 % free.
        string dir = Path.Combine(Path.GetDirectoryName(typeof(MonitoringTests).Assembly.Location), "management-server");
        using (var server = new StandInServer("management-server", "management_server_stub.py", File.ReadAllText(Path.Combine(dir, "monitoring.json"))))
        {
            AgentSignIn.At(server.Address);
            var channel = new NotificationChannelsTests.RecordingChannel();
            var service = (MonitorService)FormatterServices.GetUninitializedObject(typeof(MonitorService));
            typeof(MonitorService).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, service);
            Set(service, "requestManager", new CommunicationRequestManager(new RuntimeSettingsAdapter(), null, System.Threading.CancellationToken.None));
            service.SupportedFeatures = ServerSupportedFeatures.Parse("PolicyProfiles");
            Set(service, "notificationFilter", new NotificationManager(() => false, new NotificationChannelsTests.NullEventLog(), (source, message) => { }, (code, e) => true,
                new List<INotificationChannel> { channel }, false));

            typeof(MonitorService).GetMethod("ApplyGroupPolicy", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, null);
            ((System.Timers.Timer)typeof(MonitorService).GetField("startupTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(service)).Dispose();
            // The first check of a breach only notes its time; the alert goes out 30 seconds on.
            LowStorageNotifier.CheckLowStorage();
            LowStorageNotifier.NotificationTimestamps["##LowStorageSystem##7"] = DateTime.Now.AddMinutes(-1);
            LowStorageNotifier.CheckLowStorage();

            Assert.Equal("LOW_STORAGE_SPACE_SYSTEM_7", Assert.Single(channel.Sent).Identifier);
            Assert.Equal(1, RuntimeSettings.GroupPolicySerialNumber);
        }
    }

    [Fact]
    public void CollectorsStatisticsReachTheServerAsTheirMessages()
    {
        // The collectors the service registers at its construction, and the server's SendStatistics.
        ReportStatisticsCache.Register(new CoreReportCollector());
        ReportStatisticsCache.Register(new DriveUsageCollector());
        ReportStatisticsCache.Register(new NetworkUsageReporter());
        ReportStatisticsCache.Register(new NetworkIpCollector());
        ReportStatisticsCache.Register(new AssetsReportModule());
        ReportStatisticsCache.Register(new ApplicationsModule());
        ReportStatisticsCache.Register(new SecurityApplicationsCollector());
        ReportStatisticsCache.Register(new UserAccountsReporter());
        try
        {
            Assert.True(ReportStatisticsCache.CollectAll());
            Assert.True(ReportStatisticsCache.BuildReport(null).Retry);
            // The first five minutes of collection have passed.
            typeof(ReportStatisticsCache).GetField("_firstCollect", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, (DateTime?)DateTime.Now.AddMinutes(-6));
            Assert.True(ReportStatisticsCache.CollectAll());
            ReportStatistics report = ReportStatisticsCache.BuildReport(null);

            Assert.False(report.Retry);
            Assert.Equal(Enumerable.Range(1, 8), report.Items.Select(i => i.ModuleId).OrderBy(i => i));
            Assert.NotNull(CoreReportData.Parser.ParseFrom(report.Items.Single(i => i.ModuleId == 1).Data).CpuUsage);
        }
        finally
        {
            foreach (int id in Enumerable.Range(1, 8))
            {
                ReportStatisticsCache.Unregister(id);
            }
        }
    }

    private static void Set(MonitorService service, string field, object value)
    {
        typeof(MonitorService).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, value);
    }

    private static Notification Alert(string text, NotificationPriority priority)
    {
        var notification = new Notification(NotificationType.LOW_MEMORY, priority);
        notification.AddTitle(new NotificationMessage(NotificationTemplate.GENERAL_MESSAGE, text));
        return notification;
    }

    /// <summary>The server as the request manager reaches it: each call is kept; a notification is taken unless refused.</summary>
    private sealed class Server : RealProxy
    {
        private readonly ConcurrentQueue<KeyValuePair<string, object[]>> calls = new ConcurrentQueue<KeyValuePair<string, object[]>>();

        public Server() : base(typeof(IRequestManager))
        {
        }

        public volatile bool Refuse;

        public IRequestManager Manager => (IRequestManager)GetTransparentProxy();

        public List<object[]> CallsOf(string method) => calls.Where(c => c.Key == method).Select(c => c.Value).ToList();

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            calls.Enqueue(new KeyValuePair<string, object[]>(call.MethodName, call.Args));
            object result = call.MethodName == nameof(IRequestManager.SendNotification) ? (object)!Refuse : null;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
