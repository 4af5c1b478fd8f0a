using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Task = System.Threading.Tasks.Task;
using Microsoft.Win32;
using Newtonsoft.Json;
using RalleZa.CommandTypes;
using RalleZa.Service.RemoteControl;
using RalleZa.Types;
using RalleZa.Types.RD.Event;
using RalleZa.Types.RD.Event.Data;
using Xunit;

namespace RalleZa.Agent.Tests
{
    /// <summary>
    /// The remote-control request queue as the agent builds it: a request waits until its session
    /// connects, is then kept (in the agent's registry key, under Mono's file-backed registry) for
    /// the next start of the agent, and is taken once the session ends.
    /// </summary>
    [Collection("registry")]
    public sealed class RemoteControlQueueTests
    {
        static RemoteControlQueueTests()
        {
            RegistryEditorTests.UseTemporaryMachineStore();
            GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
        }

        [Fact]
        public void ConnectedRequestsAreKeptAcrossRestartsUntilTheirSessionEnds()
        {
            var queue = new RemoteControlRequestCache();
            queue.ClearSessions();
            queue.EnqueueRequest(Request("session-a", isRc: true));
            queue.EnqueueRequest(Request("session-b", isRc: false));
            queue.UpdateSession("session-a", 3, true);
            queue.UpdateSession("session-unknown", 4, true);

            var restarted = new RemoteControlRequestCache();
            restarted.ClearSessions();
            Assert.Equal(new[] { "session-a" }, restarted.ListSessionIds());
            RcRequestArguments kept = restarted.Get("session-a");
            Assert.True(kept.IsRcArguments);
            Assert.Equal("host-session-a", kept.RequestSession.Settings._s._s.Hostname);
            Assert.Equal("agent-session-a", kept.ControlArguments.AgentId);
            Assert.Null(restarted.Get("session-b"));

            Assert.NotNull(restarted.PeekRequestArguments("session-a"));
            Assert.Null(restarted.PeekRequestArguments("session-a"));
            var again = new RemoteControlRequestCache();
            again.ClearSessions();
            Assert.Empty(again.ListSessionIds());
        }

        [Fact]
        public void FileTransfersOfASessionFlushedMeanwhileAreAllSent()
        {
            // The agent's audit-event dispatcher: the tray helper's file transfers go to the
            // session's buffer while the agent's update timer flushes the session.
            string session = "session-" + Guid.NewGuid().ToString("N");
            var sent = new ConcurrentBag<string>();
            var dispatcher = new ReportEventDispatcher(r => { foreach (var file in ((FilesTransfer)r.AuditLog).Files) sent.Add(file.Name); }, new ComponentFactory(), () => new[] { session });
            Task sender = null;
            Task flusher = Task.Run(() => { while (sender == null || !sender.IsCompleted) dispatcher.FlushEvents(); });
            for (int i = 0; i < 200; i++)
            {
                sender = dispatcher.ReportEventAsync(new ReportEventRequest { SessionIdentifier = session, LogType = ReportEventType.FileBulk, EventOccured = DateTime.UtcNow,
                    AuditLog = new FilesTransfer { Files = new List<FileInfo> { new FileInfo { Name = "file" + i } } } });
            }
            sender.Wait();
            flusher.Wait();
            dispatcher.FlushEvents();
            Assert.Equal(200, sent.Distinct().Count());
        }

        private static RcRequestArguments Request(string sessionId, bool isRc)
        {
            var start = new RDStartArguments
            {
                ClientAppVersion = 2,
                Settings = new RDAgentSessionSettingsV2 { _s = new RDAgentSessionSettings { _s = new RDAgentSession { Identifier = sessionId, AgentId = "agent-" + sessionId, Hostname = "host-" + sessionId } } }
            };
            string json = JsonConvert.SerializeObject(start);
            if (isRc)
            {
                var both = Newtonsoft.Json.Linq.JObject.Parse(json);
                both["Identifier"] = sessionId;
                both["AgentId"] = "agent-" + sessionId;
                json = both.ToString();
            }
            return new RcRequestArguments(json, isRc, default(DateTimeOffset));
        }
    }
}
