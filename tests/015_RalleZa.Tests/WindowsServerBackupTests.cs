using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.WSB;
using RalleZa.Types;
using RalleZa.WSB.Types;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>The agent's Windows Server Backup controller over the backup feature's stand-in.</summary>
    public class WindowsServerBackupTests : IDisposable
    {
        public void Dispose()
        {
            WindowsServerBackup.Data = new WindowsServerBackupData();
        }

        [Fact]
        public void OverviewJobsBackupAndNotifications()
        {
            var yesterday = DateTime.Now.AddDays(-1);
            WindowsServerBackup.Data = new WindowsServerBackupData
            {
                Installed = true,
                Domain = "LAB",
                Username = "backup",
                Password = "secret",
                Schedule = new List<string> { "00:00" },
                Jobs = new List<BackupJobRecord>
                {
                    new BackupJobRecord { JobType = "Backup", JobState = "Completed", StartTime = yesterday, EndTime = yesterday.AddMinutes(5) },
                    new BackupJobRecord { JobType = "Backup", JobState = "Completed", StartTime = yesterday.AddHours(1), EndTime = yesterday.AddHours(1), HResult = -2147024784, ErrorDescription = "There is not enough space on the disk." }
                },
                NextBackupHResult = -2147024891,
                NextBackupError = "Access to the backup target is denied."
            };
            var controller = new WSBController();
            controller.SetupImpersonation("LAB", "backup", "secret");

            var overview = controller.GetOverview();
            Assert.False(overview.IsError);
            Assert.True(overview.WSBEnabled);
            Assert.Equal(DateTime.Today.AddDays(1), overview.NextBackupTime);
            Assert.Equal("1", overview.NumberOfBackupVersions);
            Assert.Equal(yesterday.AddMinutes(5), overview.LastSuccessfulBackupTime);
            Assert.Equal(yesterday.AddHours(1), overview.LastBackupTime);
            Assert.Equal(WSBOperationStatus.Idle, overview.CurrentOperationStatus);
            Assert.Equal(2, overview.BackupJobCount);
            var newest = controller.GetJobList(1).BackupJobs.Single();
            Assert.False(newest.IsSuccessful);
            Assert.Equal("There is not enough space on the disk.", newest.ErrorDescription);

            var since = DateTime.Now.AddSeconds(-1);
            controller.StartBackup();
            var failure = controller.GetNotifications(since, true, true).Single();
            Assert.Equal(WSBNotificationType.Error, failure.NotificationType);
            Assert.Contains("Access to the backup target is denied.", failure.Message);
            Assert.Empty(controller.GetNotifications(since, false, true));
            Assert.Equal("BackupFinalizedSuccessfully Error Error", string.Join(" ", controller.GetNotifications(yesterday, true, true).Select(n => n.NotificationType)));
        }

        [Fact]
        public void RefusalsAreToldInTheAnswers()
        {
            var controller = new WSBController();
            Assert.Equal("The Windows Server Backup feature is not installed.", controller.GetOverview().ErrorMessage);
            Assert.Throws<InvalidOperationException>(() => RequirementChecks.ExecuteChecks("LAB", "backup", "secret"));

            WindowsServerBackup.Data = new WindowsServerBackupData { Installed = true, Username = "backup", Password = "secret" };
            controller.SetupImpersonation("LAB", "backup", "wrong");
            Assert.True(controller.GetJobList(20).IsError);
            Assert.Throws<UnauthorizedAccessException>(() => RequirementChecks.ExecuteChecks("LAB", "backup", "wrong"));
            RequirementChecks.ExecuteChecks("LAB", "backup", "secret");

            // Without a policy there is no backup to start.
            controller.SetupImpersonation("LAB", "backup", "secret");
            Assert.False(controller.GetOverview().WSBEnabled);
            Assert.Throws<InvalidOperationException>(() => controller.StartBackup());
        }
    }
}
