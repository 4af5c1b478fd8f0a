using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.Win32;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Discovery;
using RalleZa.Service.Configuration.Discovery.Interfaces;
using RalleZa.Service.Configuration.Networking;
using RalleZa.Service.Configuration.Networking.ICMP;
using RalleZa.Service.Configuration.Networking.Virtualization;
using RalleZa.Types;
using RalleZa.Types.Discovery;
using RalleZa.Types.NetworkMonitoring;
using RalleZa.Types.ProtobufGenerics;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The agent's discovery and network monitoring (004) on this machine: scans of 127.0.0.1 with
    /// the nmap installed here, the ICMP listener on 127.0.0.1 (a raw socket: run as root).
    /// </summary>
    public class DiscoveryTests : IDisposable
    {
        private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");

        public DiscoveryTests()
        {
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("RALLEZA_DISCOVERY_NETWORKS", null);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
        }

        /// <summary>Starts a scan and waits until the manager tells that it ended.</summary>
        private static void ScanAndWait(Action start, AutoResetEvent ended)
        {
            start();
            Assert.True(ended.WaitOne(120000));
        }

        [Fact]
        public void SystemDiscoveryFindsLoopbackAndTheAgentAnsweringThere()
        {
            Environment.SetEnvironmentVariable("RALLEZA_DISCOVERY_NETWORKS", "127.0.0.1");
            RuntimeSettings.PersistedDiscoveredSystems = new List<PersistedDiscoveredSystem> { new PersistedDiscoveredSystem { IPAddress = "127.0.0.9", DiscoveryMethods = new List<DiscoveryMethod> { DiscoveryMethod.ActiveDirectory } } };
            var manager = new SystemDiscoveryManager(null, null);
            int updates = 0;
            manager.StatusUpdateRequested += () => updates++;
            var ended = new AutoResetEvent(false);
            manager.DiscoveryScanEnded += () => ended.Set();

            ScanAndWait(manager.Start, ended);

            var system = Assert.Single(manager.GetDiscoveredSystems(false));
            Assert.Equal("127.0.0.1", system.IPAddress);
            Assert.Equal(DiscoveryMethod.ICMP, Assert.Single(system.DiscoveryMethods));
            Assert.Equal(2, manager.GetDiscoveredSystems(true).Count);
            var status = manager.GetProbeStatus(true);
            Assert.Equal(DiscoveryStatus.Idle, status.Status);
            Assert.Equal(1, status.TotalSystemsDiscovered);
            Assert.Equal(2, updates);
            Assert.Equal(new[] { "127.0.0.9", "127.0.0.1" }, RuntimeSettings.PersistedDiscoveredSystems.Select(p => p.IPAddress));

            // An agent answers the discovery's request; anything else is no answer.
            var response = Packet(JalnelinICMPMessage.BuildResponse("AGENT-1", IPAddress.Loopback));
            manager.ProcessICMPMessage(Packet(JalnelinICMPMessage.BuildRequest()), IPAddress.Loopback, IPAddress.Loopback);
            Assert.Null(manager.GetDiscoveredSystems(false).Single().AgentIdentifier);
            manager.ProcessICMPMessage(response, IPAddress.Loopback, IPAddress.Loopback);
            Assert.Equal("AGENT-1", manager.GetDiscoveredSystems(false).Single().AgentIdentifier);

            manager.CleanUpSystems(DiscoveryMethod.ICMP);
            Assert.Empty(manager.GetDiscoveredSystems(false));
        }

        [Fact]
        public void ListenerReceivesTheDiscoveryRequestSentToItsAddress()
        {
            var listener = new ICMPListener(IPAddress.Loopback);
            var received = new List<ICMPPacket>();
            using (var got = new ManualResetEvent(false))
            {
                listener.OnMessageReceived += (packet, local, sender) =>
                {
                    if (packet.Type == 8 && new JalnelinICMPMessage(packet.Payload).IsValidRequest())
                    {
                        received.Add(packet);
                        got.Set();
                    }
                };
                listener.Start();
                using (var ping = new Ping())
                {
                    Assert.Equal(IPStatus.Success, ping.Send(IPAddress.Loopback, 5000, JalnelinICMPMessage.BuildRequest()).Status);
                }

                Assert.True(got.WaitOne(5000));
                listener.Stop();
            }

            Assert.Equal(IPAddress.Loopback, listener.GetListenAddress());
            Assert.Single(received);
        }

        [Fact]
        public void NetworkMonitoringScansTheMonitoredSubnetsAndNotifiesChanges()
        {
            var networks = new List<NetworkDetailsForAgent>
            {
                new NetworkDetailsForAgent
                {
                    Id = 1,
                    Subnets = new List<string> { "127.0.0.1" },
                    Settings = new NetworkSettings
                    {
                        NotifyForNewDevices = (NullableBoolean)true,
                        NotifyForDevicesNoLongerInNetwork = (NullableBoolean)true,
                        NotifyForDevicesNoLongerInNetworkThreshold = (NullableInt32)2
                    }
                }
            };
            var orchestrator = new NetworksOrchestrator(new NetworksOrchestrator.NetworkOrchestratorConfiguration { GetNetworksByProbe = () => networks }, new Devices());
            Assert.True(orchestrator.ReloadNetworkDevicesFromServer(false));
            RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems = new[]
            {
                new PersistedDiscoveredSystem { IPAddress = "127.0.0.7", MACAddress = "00:11:22:33:44:55", LastSeen = DateTime.UtcNow.AddDays(-3) },
                new PersistedDiscoveredSystem { IPAddress = "127.0.0.8", LastSeen = DateTime.UtcNow.AddDays(-1) }
            };
            var notifications = new Notifications();
            var manager = new NetworkMonitoringDiscoveryManager(notifications, null, orchestrator, null);
            var ended = new AutoResetEvent(false);
            manager.DiscoveryScanEnded += () => ended.Set();

            ScanAndWait(manager.Start, ended);

            Assert.Equal("127.0.0.1", manager.GetDiscoveredSystems(false).Single().IPAddress);
            Assert.Equal(3, manager.GetDiscoveredSystems(true).Count);
            Assert.Equal(new[] { NotificationType.NETWORK_DEVICE_JOINED_NETWORK, NotificationType.NETWORK_DEVICE_LEFT_NETWORK }, notifications.Select(n => n.Type));
            var persisted = RuntimeSettings.PersistedNetworkMonitoringDiscoveredSystems.ToList();
            Assert.Null(persisted.Single(p => p.IPAddress == "127.0.0.7").LastSeen);
            Assert.True(persisted.Single(p => p.IPAddress == "127.0.0.1").LastSeen > DateTime.UtcNow.AddMinutes(-5));
            Assert.Equal("127.0.0.1", manager.GetNetworkGlueTopologyMap(true).Children.Single().IPAddress);

            // A second scan finds nothing new, and the departure was told once.
            ScanAndWait(manager.Start, ended);
            Assert.Equal(2, notifications.Count);
        }

        [Fact]
        public void OrchestratorKeepsTheConfiguredDevicesAndTheirStates()
        {
            ICollection<NetworkDetailsForAgent> networks = new[]
            {
                new NetworkDetailsForAgent
                {
                    Subnets = new List<string> { "127.0.0.0/30", "127.0.0.0/30" },
                    Devices = new List<NetworkDeviceConfigurationForAgent>
                    {
                        new NetworkDeviceConfigurationForAgent { Identifier = "up", MACAddress = "00-11-22-33-44-55" },
                        new NetworkDeviceConfigurationForAgent { Identifier = "down", IPAddress = "127.0.0.3" }
                    }
                }
            };
            var factory = new Devices();
            var orchestrator = new NetworksOrchestrator(new NetworksOrchestrator.NetworkOrchestratorConfiguration
            {
                GetNetworksByProbe = () => networks ?? throw new WebException("server down"),
                GetIPAddressForMACAddressesFunc = () => new Dictionary<string, IPAddress> { ["00:11:22:33:44:55"] = IPAddress.Parse("127.0.0.2") }
            }, factory);

            Assert.False(orchestrator.HasNetworks);
            Assert.True(orchestrator.ReloadNetworkDevicesFromServer(false));
            Assert.True(orchestrator.HasNetworks);
            Assert.Equal(new[] { "127.0.0.0/30" }, orchestrator.GetAllNetworksSubnets(false));
            Assert.Equal("127.0.0.2", orchestrator.GetDeviceConfigurationForMACAddress("001122334455").IPAddress);
            orchestrator.UpdateDeviceStates();
            Assert.Same(orchestrator.GetDevice("up"), orchestrator.GetOnlineDevices().Single());

            orchestrator.UpdateIPAddressForDevice("up", IPAddress.Parse("127.0.0.3"));
            Assert.Equal("127.0.0.3", orchestrator.GetDeviceConfigurationForMACAddress("00:11:22:33:44:55").IPAddress);
            var up = orchestrator.GetDevice("up");
            Assert.True(orchestrator.ReloadNetworkDevicesFromServer(false));
            Assert.Same(up, orchestrator.GetDevice("up"));
            Assert.Equal(2, factory.Created);

            networks = null;
            Assert.False(orchestrator.ReloadNetworkDevicesFromServer(true));
            Assert.NotNull(orchestrator.GetDevice("down"));
            Assert.Null(orchestrator.GetDevice("other"));
            orchestrator.Dispose();
        }

        [Fact]
        public void PublisherSendsAtOnceThenOncePerIntervalWhileARequesterIsBusy()
        {
            var sent = new List<string>();
            var requester = new Requester();
            using (var publisher = new StatusPublisher<string>(TimeSpan.FromMilliseconds(300), () => "status", s => { lock (sent) { sent.Add(s); } }))
            {
                publisher.RegisterStatusRequester(requester);
                publisher.RequestStatusUpdate();
                publisher.RequestStatusUpdate();
                publisher.RequestStatusUpdate();
                Thread.Sleep(1000);
                Assert.Equal(2, sent.Count);

                requester.IsStatusUpdateRequired = true;
                Thread.Sleep(1000);
                Assert.InRange(sent.Count, 4, 6);

                publisher.UnregisterStatusRequester(requester);
                Thread.Sleep(700);
                int count = sent.Count;
                Thread.Sleep(700);
                Assert.Equal(count, sent.Count);
            }
        }

        private static ICMPPacket Packet(byte[] payload)
        {
            // An IPv4 header of 20 bytes, then an echo request (type 8) carrying the payload.
            var datagram = new byte[28 + payload.Length];
            datagram[0] = 0x45;
            datagram[20] = 8;
            payload.CopyTo(datagram, 28);
            return ICMPPacket.Parse(datagram, datagram.Length);
        }

        private sealed class Notifications : List<Notification>, INotificationManager
        {
            public bool AddNotification(Notification notification, bool bypassCurrent = false)
            {
                Add(notification);
                return true;
            }
        }

        private sealed class Requester : IDiscoveryStatusRequester
        {
            public bool IsStatusUpdateRequired { get; set; }
        }

        /// <summary>Devices that are online when configured with a MAC address.</summary>
        private sealed class Devices : IVirtualizationDeviceFactory
        {
            public int Created;

            public RemoteDeviceBase Create(NetworkDeviceConfigurationForAgent configuration)
            {
                Created++;
                return new Device(configuration);
            }
        }

        private sealed class Device : RemoteDeviceBase
        {
            private readonly NetworkDeviceConfigurationForAgent configuration;
            private bool? online;

            public Device(NetworkDeviceConfigurationForAgent configuration)
            {
                this.configuration = configuration;
            }

            public override bool? IsOnline => online;

            public override NetworkDeviceInformation GetInformation()
            {
                return new NetworkDeviceInformation { Identifier = configuration.Identifier };
            }

            public override void UpdateState(CancellationToken token)
            {
                online = configuration.MACAddress != null;
            }
        }
    }
}
