using Google.Protobuf;
using RalleZa.Types.Reporting.Data;
using Xunit;

namespace RalleZa.Types.Tests
{
    public class ReportingDataTests
    {
        [Fact]
        public void AReportSurvivesTheWireAndUnknownValuesStayUnset()
        {
            var core = new CoreReportData
            {
                CpuUsage = new MinMaxAverageIntValue { Min = 3, Max = 90, Average = 41 },
                MemoryTotal = new LongValue { Value = 17179869184L },
                EventLogs = new NumberOfEventLogs { Error = 2, Warning = 5 },
                FirewallEnabled = new IntegerValue { Value = 0 },
            };
            var drives = new DrivesUsageData();
            drives.Drives.Add(new DriveUsageData { Id = @"\\?\Volume{1}\", Name = new StringValue { Value = "C:\\" }, IsEncrypted = new BoolValue { Value = true } });

            CoreReportData coreCopy = CoreReportData.Parser.ParseFrom(core.ToByteArray());
            DrivesUsageData drivesCopy = DrivesUsageData.Parser.ParseFrom(drives.ToByteArray());

            Assert.Equal(core, coreCopy);
            Assert.Equal(0, coreCopy.FirewallEnabled.Value);
            Assert.Null(coreCopy.AntivirusEnabled);
            Assert.Equal("C:\\", drivesCopy.Drives[0].Name.Value);
            Assert.True(drivesCopy.Drives[0].IsEncrypted.Value);
            Assert.Null(drivesCopy.Drives[0].FreePercentage);
        }
    }
}
