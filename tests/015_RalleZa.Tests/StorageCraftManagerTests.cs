using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Service.Configuration.Management.StorageCraft;
using RalleZa.Types;
using StorageCraftService;
using Xunit;

namespace RalleZa.Service.Configuration.Tests
{
    /// <summary>
    /// The agent's StorageCraft requests and checks through Management.StorageCraft.StorageCraftManager,
    /// against the backup service stand-in (stubs/storagecraft-service) holding the data each test gives it.
    /// </summary>
    public class StorageCraftManagerTests
    {
        private static void GiveService(DateTime? licenceExpires, bool activated = true)
        {
            BackupService.Load(new ServiceData
            {
                Version = "5.2.7",
                License = new ProductLicense { ProductName = "ShadowProtect SPX", Edition = "Server", Activated = activated, ExpirationDate = licenceExpires },
                Jobs =
                {
                    new BackupJob { Id = "sys", Name = "System volume", Volumes = { "C:" }, Destination = @"\\nas\backups", RunSeconds = 0.5 },
                    new BackupJob { Id = "data", Name = "Data volume", Volumes = { "D:" }, Destination = @"\\nas\backups", RunSeconds = 0.5, FailWith = "The destination is full." }
                },
                History =
                {
                    new BackupRun { Id = "r1", JobId = "sys", StartTime = new DateTime(2024, 5, 1, 1, 0, 0), EndTime = new DateTime(2024, 5, 1, 1, 20, 0), State = "Succeeded" },
                    new BackupRun { Id = "r2", JobId = "sys", StartTime = new DateTime(2024, 5, 2, 1, 0, 0), EndTime = new DateTime(2024, 5, 2, 1, 25, 0), State = "Succeeded" }
                }
            });
        }

        private static StorageCraftBackupJobState WaitWhileRunning(StorageCraftManager manager, string jobId)
        {
            for (int i = 0; i < 100 && manager.GetBackupJobDetails(jobId).State == StorageCraftBackupJobState.Running; i++)
            {
                Thread.Sleep(100);
            }
            return manager.GetBackupJobDetails(jobId).State;
        }

        [Fact]
        public void JobsRunAndAreReportedWithTheirHistoryAndTheLicence()
        {
            GiveService(new DateTime(2023, 12, 31));
            var manager = new StorageCraftManager();

            StorageCraftOverview overview = manager.GetOverview();
            Assert.Equal(new object[] { "5.2.7", 2, 0, 0, new DateTime(2024, 5, 2, 1, 25, 0) },
                new object[] { overview.Version, overview.JobCount, overview.RunningJobCount, overview.FailedJobCount, overview.LastBackupTime });
            Assert.Equal(StorageCraftBackupJobState.Idle, manager.GetBackupJobDetails("data").State);

            manager.RunBackupNow("data");
            Assert.Equal(new[] { "data" }, manager.GetBackupJobs(StorageCraftBackupJobFilter.Running).Jobs.Select(job => job.Id));
            Assert.Throws<InvalidOperationException>(() => manager.RunBackupNow("data"));
            Assert.Equal(StorageCraftBackupJobState.Failed, WaitWhileRunning(manager, "data"));
            Assert.Equal("The destination is full.", manager.GetBackupJobDetails("data").LastError);
            Assert.Equal(new[] { "sys" }, manager.GetBackupJobs(StorageCraftBackupJobFilter.Succeeded).Jobs.Select(job => job.Id));
            Assert.Equal(2, manager.GetBackupJobs(StorageCraftBackupJobFilter.Undefined).Jobs.Count);
            Assert.Equal(1, manager.GetOverview().FailedJobCount);
            Assert.Throws<ArgumentException>(() => manager.RunBackupNow("nope"));

            // Pages of the newest runs first, the next page after the last run fetched.
            List<StorageCraftBackupHistoryItem> page = manager.GetBackupHistory(null, null, 2).Items;
            Assert.Equal(new[] { "Data volume", "System volume" }, page.Select(item => item.JobName));
            Assert.Equal("r1", manager.GetBackupHistory(null, page.Last().Id, 2).Items.Single().Id);
            Assert.Equal(new[] { "r2", "r1" }, manager.GetBackupHistory("sys", null, 20).Items.Select(item => item.Id));

            // The licence is what the product reports, expired or not.
            StorageCraftLicense licence = manager.GetLicense();
            Assert.True(licence.IsActivated);
            Assert.Equal(new DateTime(2023, 12, 31), licence.ExpirationDate);
        }

        [Fact]
        public void ChecksReportEachRunThatEndsOnceAndTheLicenceNearItsEnd()
        {
            GiveService(DateTime.Today.AddDays(5));
            var raised = new BlockingCollection<string>();
            using (var manager = new StorageCraftManager(TimeSpan.FromMilliseconds(200)))
            {
                manager.BackupFailed += (name, duration, error) => raised.Add("failed " + name + ": " + error);
                manager.BackupCompleted += (name, duration, error) => raised.Add("completed " + name + (duration > TimeSpan.Zero ? "" : " at once"));
                manager.LicenseWillExpire += daysLeft => raised.Add("licence " + daysLeft);
                manager.NotifyFailedBackups = manager.NotifySuccessfulBackups = manager.NotifyLicenseExpiration = true;
                manager.LicenseExpirationThreshold = 7;
                manager.NotificationChecksEnabled = true;
                Assert.True(raised.TryTake(out string licence, TimeSpan.FromSeconds(5)));
                Assert.Equal("licence 5", licence);

                manager.RunBackupNow("data");
                manager.RunBackupNow("sys");
                var reported = new List<string>();
                for (int i = 0; i < 2 && raised.TryTake(out string item, TimeSpan.FromSeconds(10)); i++)
                {
                    reported.Add(item);
                }
                Assert.Equal(new[] { "completed System volume", "failed Data volume: The destination is full." }, reported.OrderBy(item => item));
                Assert.False(raised.TryTake(out _, TimeSpan.FromSeconds(1)));
            }

            GiveService(DateTime.Today.AddDays(30), activated: false);
            using (var manager = new StorageCraftManager(TimeSpan.FromMilliseconds(200)))
            {
                manager.LicenseWillExpire += daysLeft => raised.Add("licence " + (daysLeft?.ToString() ?? "none"));
                manager.NotifyLicenseExpiration = true;
                manager.NotificationChecksEnabled = true;
                Assert.True(raised.TryTake(out string licence, TimeSpan.FromSeconds(5)));
                Assert.Equal("licence none", licence);
                Assert.False(raised.TryTake(out _, TimeSpan.FromSeconds(1)));
            }
        }
    }
}
