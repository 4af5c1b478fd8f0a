using System;
using System.Collections.Concurrent;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Autofac;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Types;
using Xunit;

namespace RalleZa.CommandHandlers.Tests
{
    /// <summary>
    /// The agent's server, resolved from the module, and a session agent talk over the local
    /// channel (TCP on 127.0.0.1 under Mono), each test on a port of its own. The tests of this
    /// class run one after another because the port is read from the environment.
    /// </summary>
    public sealed class LocalServerTests : IDisposable
    {
        private readonly IContainer container;
        private readonly IServer server;
        private readonly ConcurrentQueue<string> traces = new ConcurrentQueue<string>();

        public LocalServerTests()
        {
            Environment.SetEnvironmentVariable("RALLEZA_LOCAL_SERVER_PORT", TestSettings.FreePort().ToString());
            container = TestSettings.BuildContainer(new TestSettings { EnableSystemTrayIcon = true });
            server = container.Resolve<IServer>();
            TraceLog.OnTrace += OnTrace;
            server.Start();
        }

        public void Dispose()
        {
            TraceLog.OnTrace -= OnTrace;
            container.Dispose();
        }

        [Fact]
        public void AgentRegistersAndServerReachesItsHandlers()
        {
            UserAgent registered = null;
            server.OnUserAgentRegistered += agent => registered = agent;
            var visibility = new ConcurrentQueue<bool>();
            SystemTrayMenuSettings menu = null;
            using (var agent = new SessionAgent())
            {
                agent.AddFlagChangedHandler(visibility.Enqueue);
                agent.AddSystemTrayMenuHandler(settings => menu = settings);
                agent.NotifyShutdownRequested();

                Assert.True(WaitFor(() => registered != null && visibility.Contains(true)));
                Assert.Equal(agent.Identifier, registered.Identifier);
                Assert.Equal(1, server.ClientsCount);
                Assert.Same(registered, server.GetRegisteredUserAgent(agent.Identifier));

                server.EnableDisableTrayIcon(false);
                server.ChangeAgentSettings(new SystemTrayMenuSettings());
                agent.ShowNotification("tray", "hello from the session");

                Assert.True(WaitFor(() => visibility.Contains(false) && menu != null));
                Assert.True(WaitFor(() => traces.Contains("tray: hello from the session")));
                agent.NotifySessionClosed();
            }
            Assert.True(WaitFor(() => server.ClientsCount == 0));
        }

        [Fact]
        public void AgentRegisteringAfterTheIconWasHiddenGetsItHidden()
        {
            server.EnableDisableTrayIcon(false);
            var visibility = new ConcurrentQueue<bool>();
            using (var agent = new SessionAgent())
            {
                agent.AddFlagChangedHandler(visibility.Enqueue);
                agent.NotifyShutdownRequested();
                Assert.True(WaitFor(() => visibility.Count == 2));
                Assert.False(visibility.Last());
                agent.NotifySessionClosed();
            }
        }

        [Fact]
        public void StopAllClientsEndsTheHelpersAndUnregistersThem()
        {
            string unregistered = null;
            server.OnUserAgentUnregistered += id => unregistered = id;
            int stopped = 0;
            using (var agent = new SessionAgent())
            {
                agent.AddSignalHandler(() => Interlocked.Increment(ref stopped));
                agent.NotifyShutdownRequested();
                Assert.True(WaitFor(() => server.ClientsCount == 1));

                server.StopAllClients();

                Assert.True(WaitFor(() => stopped == 1 && unregistered == agent.Identifier));
                Assert.Equal(0, server.ClientsCount);
            }
        }

        [Fact]
        public void HeartbeatRegistersAgainAfterTheServerRestarted()
        {
            int registrations = 0;
            server.OnUserAgentRegistered += agent => Interlocked.Increment(ref registrations);
            using (var agent = new SessionAgent())
            {
                agent.NotifyShutdownRequested();
                Assert.True(WaitFor(() => registrations == 1));

                server.Stop();
                agent.NotifyShutdownRequested();
                server.Start();
                server.StopAllClients();
                agent.NotifyShutdownRequested();

                Assert.True(WaitFor(() => server.GetRegisteredUserAgent(agent.Identifier) != null));
                agent.NotifySessionClosed();
            }
        }

        [Fact]
        public void SupportRequestsComeFromTheUsersOfAgentsOrSupportForms()
        {
            var requests = new ConcurrentQueue<Tuple<string, SupportRequestNotification>>();
            server.OnRequestSupport += (id, request) =>
            {
                requests.Enqueue(Tuple.Create(id, request));
                return true;
            };
            using (var agent = new SessionAgent())
            using (var factory = new DuplexChannelFactory<ILocalServer>(new InstanceContext(agent), LocalChannel.CreateBinding(),
                new EndpointAddress(LocalChannel.ServerAddress)))
            {
                ILocalServer channel = factory.CreateChannel();
                var request = new SupportRequestNotification { FirstName = "Ada", Email = "ada@example.com", RequestMessage = "printer" };

                Assert.False(channel.RequestSupport("nobody", request));
                Assert.True(channel.RequestSupport("support-ada", request));
                channel.RegisterUserAgent(new UserAgent { Identifier = "tray-1", Name = "grace" });
                Assert.True(channel.RequestSupport("tray-1", request));

                Assert.Equal(new[] { "ada", "grace" }, requests.Select(r => r.Item1).ToArray());
                Assert.Equal("Ada", requests.First().Item2.FirstName);
                Assert.Equal("printer", requests.First().Item2.RequestMessage);
                ((ICommunicationObject)channel).Abort();
            }
        }

        [Fact]
        public void UserServerBroadcastsMessagesAndRaisesScriptResults()
        {
            Environment.SetEnvironmentVariable("RALLEZA_USER_SERVER_PORT", TestSettings.FreePort().ToString());
            var userServer = container.Resolve<IUserServer>();
            AutomationAdHocExecutionResult received = null;
            userServer.OnSetRunScriptResultEvent += result => received = result;
            userServer.Start();
            var messages = new ConcurrentQueue<string>();
            using (var agent = new SessionAgent())
            using (var factory = new DuplexChannelFactory<ILocalServer>(new InstanceContext(agent), LocalChannel.CreateBinding(),
                new EndpointAddress(LocalChannel.UserServerAddress)))
            {
                agent.AddStringPairHandler((title, text) => messages.Enqueue(title + "|" + text));
                ILocalServer channel = factory.CreateChannel();
                channel.RegisterUserAgent(new UserAgent { Identifier = "task-1", Name = "ada" });

                userServer.SendMessageToAllLoggedInUsers("Maintenance", "Restart at five");
                var result = new AutomationAdHocExecutionResult();
                channel.SetRunScriptResult(result);

                Assert.True(WaitFor(() => messages.Contains("Maintenance|Restart at five")));
                Assert.NotNull(received);
                Assert.Equal(1, userServer.ClientsCount);
                ((ICommunicationObject)channel).Abort();
            }
            userServer.Stop();
        }

        private void OnTrace(string source, string message)
        {
            traces.Enqueue(source + ": " + message);
        }

        private static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
