using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Autofac;
using RalleZa;
using RalleZa.CommandHandlers;
using RalleZa.CommandHandlers.Communication;
using RalleZa.Types;
using RalleZa.Types.RebootPrompt;
using Xunit;

namespace PCMonitorTask.Tests
{
    /// <summary>
    /// The helper joined as its start joins it (ContainerBootstrap, ServiceScope) against the
    /// agent's local server hosted as the agent hosts it (settings, then the command handlers'
    /// module), over the local channel on a port of its own.
    /// </summary>
    public sealed class SessionAgentTests : IDisposable
    {
        private readonly IContainer agentContainer;
        private readonly IServer server;

        public SessionAgentTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Environment.SetEnvironmentVariable("RALLEZA_LOCAL_SERVER_PORT", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            listener.Stop();
            GlobalBrandConfig.AddBrandConfig(ProductBrandConfig.GetInstance(), true);
            var builder = new ContainerBuilder();
            builder.RegisterType<AgentRuntimeSettings>().As<IRuntimeSettings>();
            builder.RegisterModule(new DependencyInjection());
            agentContainer = builder.Build();
            server = agentContainer.Resolve<IServer>();
            server.Start();
        }

        public void Dispose()
        {
            ServiceScope.GetScope()?.Dispose();
            agentContainer.Dispose();
        }

        [Fact]
        public void HelperRegistersHearsTheServerAndCarriesTheUsersRequests()
        {
            var registered = new ConcurrentQueue<UserAgent>();
            var supportRequests = new ConcurrentQueue<string>();
            var chat = new ConcurrentQueue<string>();
            var rebootActions = new ConcurrentQueue<RebootPromptSelectedActionType>();
            var remoteControlDisabled = new ConcurrentQueue<bool>();
            server.OnUserAgentRegistered += registered.Enqueue;
            server.OnRequestSupport += (name, request) =>
            {
                supportRequests.Enqueue(name + ": " + request.RequestMessage);
                return true;
            };
            server.OnSendChatMessage += (id, message) =>
            {
                chat.Enqueue(id + ": " + message);
                return true;
            };
            server.OnRebootPromptActionSelected += (id, action) => rebootActions.Enqueue(action.Action);
            server.OnRemoteControlAccessChange += remoteControlDisabled.Enqueue;

            ContainerBootstrap.InitializeContainer();
            IDesktopAgentCallback agent = ServiceScope.GetScope().Resolve<IDesktopAgentCallback>();
            var visibility = new ConcurrentQueue<bool>();
            agent.NotifyStateRefresh();
            // A support form runs without registering.
            Assert.True(CallbackEvents.RaiseSupportRequest(new SupportRequestNotification { RequestMessage = "from the form" }));
            Assert.Empty(registered);

            agent.AddFlagChangedHandler(visibility.Enqueue);
            agent.NotifyShutdownRequested();
            Assert.True(WaitFor(() => registered.Count == 1 && visibility.Contains(true)));
            string identifier = ((SessionAgent)agent).Identifier;
            Assert.Equal(identifier, server.GetRegisteredUserAgent(identifier)?.Identifier);

            server.EnableDisableTrayIcon(false);
            Assert.True(CallbackEvents.RaiseSupportRequest(new SupportRequestNotification { RequestMessage = "from the tray" }));
            Assert.True(CallbackEvents.RaiseTextRequest("hello"));
            CallbackEvents.RaiseRebootPrompt(new RebootPromptSelectedAction { Action = RebootPromptSelectedActionType.Postponed, TimeToSnooze = TimeSpan.FromHours(1) });
            CallbackEvents.RaiseState(true);

            string user = Environment.UserName;
            Assert.Equal(new[] { user + ": from the form", user + ": from the tray" }, supportRequests);
            Assert.Equal(new[] { identifier + ": hello" }, chat);
            Assert.Equal(RebootPromptSelectedActionType.Postponed, Assert.Single(rebootActions));
            Assert.True(WaitFor(() => visibility.Contains(false) && remoteControlDisabled.Contains(true)));

            agent.NotifySessionClosed();
            Assert.Equal(0, server.ClientsCount);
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
