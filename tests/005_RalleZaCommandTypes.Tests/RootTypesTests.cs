using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace RalleZa.Types.Tests
{
    public class RootTypesTests
    {
        [Fact]
        public void ServerFeaturesSurviveTheirTextForm()
        {
            ServerSupportedFeatures parsed = ServerSupportedFeatures.Parse("websocketsv1, SupportLowStorageNotification,NoSuchFeature");

            Assert.True(parsed.WebsocketsV1);
            Assert.True(parsed.SupportLowStorageNotification);
            Assert.False(parsed.Login);
            Assert.Equal("SupportLowStorageNotification,WebsocketsV1", string.Join(",", parsed.ToString().Split(',').OrderBy(n => n)));
            Assert.False(ServerSupportedFeatures.Parse(null).WebsocketsV1);
        }

        [Fact]
        public void ConfigurationXmlRoundTripKeepsNestedValues()
        {
            PCConfiguration configuration = new PCConfiguration
            {
                IncludeProxySettings = true,
                AvailableHardDrives = new List<HardDrive> { new HardDrive { Id = "C:", TotalSizeBytes = 42 } },
                AvailableHardwareDevices = new List<HardwareDevice>
                {
                    new HardwareDevice { Identifier = "cpu", Values = new List<HardwareValue> { new HardwareValue { Identifier = "t", Type = HardwareValueType.TEMPERATURE } } }
                }
            };

            PCConfiguration read = PCConfiguration.ConfigurationFromXml(PCConfiguration.ConfigurationToXml(configuration));

            Assert.Equal(42UL, read.AvailableHardDrives.Single().TotalSizeBytes);
            Assert.Equal(HardwareValueType.Temperature, read.AvailableHardwareDevices.Single().Values.Single().Type);
            Assert.True(read.HasExtraOptionsExported());
            Assert.False(new PCConfiguration { IncludeSNMPAgents = true }.HasExtraOptionsExported());
        }

        [Fact]
        public void ComputerCodeIgnoresUptimeButNotName()
        {
            ComputerInformation information = new ComputerInformation { Name = "pc", Identifier = "id", UpTime = "1d 00:00:00", UpTimeSeconds = 86400 };
            string code = information.GetUniqueCode();

            information.UpTime = ComputerInformation.GetUpTimeString(90061);
            information.UpTimeSeconds = 90061;
            Assert.False(information.HasChanged(code));
            Assert.Equal("1d 01:01:01", information.UpTime);

            information.Name = "pc2";
            Assert.True(information.HasChanged(code));
        }

        [Fact]
        public void AddressesCompareByValue()
        {
            Assert.True(IPRestriction.CompareTo("10.0.0.9", "10.0.0.10") < 0);
            Assert.Equal(0, IPRestriction.CompareTo("192.168.1.1", "192.168.1.1"));
            Assert.True(IPRestriction.CompareTo("192.168.2.0", "192.168.1.255") > 0);
            Assert.Throws<System.FormatException>(() => IPRestriction.CompareTo("no address", "10.0.0.1"));
        }

        [Fact]
        public void ComparatorReadBackFromAnExportEqualsItsFixedValue()
        {
            CounterConditions conditions = new CounterConditions
            {
                Conditions = new List<CounterCondition> { new CounterCondition { Comparator = ValueComparator.GREATER_THAN, Counter = new Counter { Name = "c" }, Value = 5 } }
            };

            CounterCondition read = CounterConditions.FromXml(CounterConditions.ToXml(conditions)).Conditions.Single();

            Assert.True(read.Comparator == ValueComparator.GREATER_THAN);
            Assert.False(read.Comparator == ValueComparator.EQUALS);
            Assert.Equal(conditions.Conditions[0].GetHash(), read.GetHash());
        }

        [Fact]
        public void RegistrationReplyMustEchoTheRequestAndCarryCommands()
        {
            Requests reply = new Requests { AgentRequestIdentifier = "r1", Commands = new Request[0] };

            Assert.True(reply.Validate("r1", "m1"));
            Assert.False(reply.Validate("r2", "m1"));
            Assert.False(new Requests { AgentRequestIdentifier = "r1" }.Validate("r1", "m1"));
        }

        [Fact]
        public void TaskSerialNumberSurvivesItsTextForm()
        {
            AutomationTaskSerialNumber serial = new AutomationTaskSerialNumber { TaskId = "7", TaskExecutionId = "8" };

            AutomationTaskSerialNumber read = AutomationTaskSerialNumber.Deserialize(serial.Serialize());

            Assert.Equal("7", read.TaskId);
            Assert.Equal("8", read.TaskExecutionId);
            Assert.Null(AutomationTaskSerialNumber.Deserialize(" "));
        }

        [Fact]
        public void CollectDataReadsMemoryAndDrives()
        {
            ComputerDetails.CollectData();
            ComputerDetails.CollectData(new[] { "no-such-adapter" }, false);

            Assert.True(ComputerDetails.TotalMemoryOverall > 0);
            Assert.InRange(ComputerDetails.UsedMemoryPercentageOverall, 0, 100);
            Assert.Empty(ComputerDetails.GetNetworkStatusesOverall());
            Assert.Contains(ComputerDetails.GetHardDrives(), d => d.Path == "/" && d.TotalSizeBytes > 0);
        }

        [Fact]
        public void PingReportsTheReplyOfTheLoopback()
        {
            using (ManualResetEventSlim replied = new ManualResetEventSlim())
            using (PingResult ping = new PingResult(new PingResponse { Address = "127.0.0.1" }, "state"))
            {
                long roundtrip = -2;
                object state = null;
                ping.OnReply += (time, response, replyState, message) =>
                {
                    roundtrip = time;
                    state = replyState;
                    replied.Set();
                };

                ping.Start();

                Assert.True(replied.Wait(10000));
                Assert.True(roundtrip >= 0);
                Assert.Equal("state", state);
            }
        }
    }
}
