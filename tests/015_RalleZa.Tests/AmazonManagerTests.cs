using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using RalleZa.CloudManagement.Amazon;
using RalleZa.Service.Configuration.Management.Amazon;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The Amazon jobs of the agent through Management.Amazon.AmazonManager (and the manager's
    /// connection test through AmazonConnection), against the EC2 and CloudWatch stand-in
    /// (stubs/amazon, its data.json), reached through the SDK's AWS_ENDPOINT_URL.
    /// </summary>
    public class AmazonManagerTests : IDisposable
    {
        private const string Region = "eu-west-1";
        private readonly string publisher = "RalleZaTests" + Guid.NewGuid().ToString("N");
        private readonly StandInServer stub = new StandInServer("amazon", "amazon_stub.py");
        private readonly AmazonManager manager = new AmazonManager();

        public AmazonManagerTests()
        {
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", "http://" + stub.Address);
            GlobalBrandConfig.AddBrandConfig(new TestBrand(publisher), true);
            RuntimeSettings.AmazonAccessKeyID = "AKIDEXAMPLE";
            RuntimeSettings.AmazonSecretAccessKey = "secret";
        }

        public void Dispose()
        {
            manager.ClearNotificationHistory();
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", null);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\" + publisher, false);
            stub.Dispose();
        }

        [Fact]
        public void ListsRegionsMachinesAndAlarmsAndRunsCommands()
        {
            Assert.Contains(Region, manager.GetRegions().Regions.Select(region => region.Name));

            var instances = manager.GetVirtualMachineInstances(Region).Instances;
            Assert.Equal(new[] { "db-01", "web-01" }, instances.Select(instance => instance.Name).OrderBy(name => name));
            AmazonVirtualMachineInstance db = instances.Single(instance => instance.Name == "db-01");
            Assert.Equal(AmazonVirtualMachineInstanceStatus.Stopped, db.Status);
            var web = manager.GetVirtualMachineInstanceDetails(Region, instances.Single(instance => instance.Name == "web-01").Identifier);
            Assert.Equal(AmazonVirtualMachineInstanceStatus.Running, web.Status);
            Assert.Equal("t2.micro", web.InstanceType);
            Assert.StartsWith(Region, web.AvailabilityZone);
            Assert.Empty(manager.GetVirtualMachineInstances("us-east-1").Instances);

            manager.ExecuteVirtualMachineCommand(Region, db.Identifier, AmazonVirtualMachineInstanceCommand.START);
            Assert.Equal(AmazonVirtualMachineInstanceStatus.Running, manager.GetVirtualMachineInstanceDetails(Region, db.Identifier).Status);
            manager.ExecuteVirtualMachineCommand(Region, web.Identifier, AmazonVirtualMachineInstanceCommand.TERMINATE);
            Assert.Equal(AmazonVirtualMachineInstanceStatus.Terminated, manager.GetVirtualMachineInstanceDetails(Region, web.Identifier).Status);

            AmazonOverview overview = manager.GetOverview(Region);
            Assert.False(overview.IsError);
            Assert.Equal(2, overview.VirtualMachines);
            Assert.Equal(1, overview.Alarms);
            Assert.Equal(new[] { "db-01-disk", "web-01-cpu" }, manager.GetAlarms(Region, false).Alarms.Select(alarm => alarm.Identifier).OrderBy(name => name));
            AmazonAlarm triggered = Assert.Single(manager.GetAlarms(Region, true).Alarms);
            Assert.Equal(AmazonAlarmStatus.Alarm, triggered.Status);
            AmazonAlarmDetails details = manager.GetAlarmDetails(Region, triggered.Identifier);
            Assert.Equal("CPUUtilization", details.MetricName);
            Assert.Equal(80, details.Threshold);
            Assert.Contains("93.5", details.StateReason);
        }

        [Fact]
        public void AlarmCheckRaisesTheAlarmsOfEachRegionUntilTheHistoryIsCleared()
        {
            var raised = new List<AmazonAlarms>();
            var both = new CountdownEvent(2);
            manager.OnAlarmsTriggered += alarms => { lock (raised) raised.Add(alarms); both.Signal(); };

            manager.CheckForNotifications();
            manager.CheckForNotifications();
            Assert.True(both.Wait(120000));
            Assert.Equal(new[] { Region + "/web-01-cpu", "us-east-1/billing" },
                raised.SelectMany(alarms => alarms.Alarms.Select(alarm => alarms.Region.Name + "/" + alarm.Identifier)).OrderBy(key => key));

            manager.ClearNotificationHistory();
            both.Reset(2);
            manager.CheckForNotifications();
            Assert.True(both.Wait(120000));
            Assert.Equal(4, raised.Count);
        }

        [Fact]
        public void UnknownItemsAndAnUnreachableServiceAreRefused()
        {
            Assert.Throws<InvalidOperationException>(() => manager.GetVirtualMachineInstanceDetails(Region, "i-0123456789abcdef0"));
            Assert.Throws<InvalidOperationException>(() => manager.GetAlarmDetails(Region, "no-such-alarm"));

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", "http://127.0.0.1:" + closedPort);
            var regions = new AmazonConnection("AKIDEXAMPLE", "secret").ListRegions();
            Assert.True(regions.IsError);
            Assert.False(string.IsNullOrEmpty(regions.ErrorDescription));
            Assert.Throws<InvalidOperationException>(() => manager.GetRegions());
            Assert.True(manager.GetOverview(Region).IsError);
        }
    }
}
