using System;
using System.Collections.Generic;
using System.Linq;
using RalleZa.Types;
using RalleZa.WSB.Types;

namespace RalleZa.WSB
{
    /// <summary>
    /// Windows Server Backup for the agent: the overview and the jobs of the backup feature, a
    /// backup started on request, and the backup events since a time as notifications. The
    /// feature's commands run as the impersonated user once SetupImpersonation was called.
    /// </summary>
    public sealed class WSBController
    {
        private string domain;
        private string username;
        private string password;

        public void SetupImpersonation(string domain, string username, string password)
        {
            this.domain = domain;
            this.username = username;
            this.password = password;
        }

        /// <summary>A failure of the feature is told in IsError and ErrorMessage.</summary>
        public WSBOverview GetOverview()
        {
            var overview = new WSBOverview();
            try
            {
                var schedule = WindowsServerBackup.GetPolicySchedule(domain, username, password);
                var jobs = WindowsServerBackup.GetJobs(domain, username, password);
                var finished = jobs.Where(j => j.JobState != "Running").ToList();
                var running = jobs.LastOrDefault(j => j.JobState == "Running");

                overview.WSBEnabled = schedule != null;
                overview.NextBackupTime = schedule == null ? (DateTime?)null : NextTime(schedule, DateTime.Now);
                overview.NumberOfBackupVersions = finished.Count(j => j.HResult == 0).ToString();
                overview.LastSuccessfulBackupTime = finished.Where(j => j.HResult == 0).Max(j => j.EndTime);
                overview.LastBackupTime = finished.Max(j => j.EndTime);
                overview.BackupJobCount = jobs.Count;
                if (running == null)
                {
                    overview.CurrentOperationStatus = WSBOperationStatus.Idle;
                }
                else if (running.JobType == "Backup")
                {
                    overview.CurrentOperationStatus = WSBOperationStatus.InProgress;
                }
                else
                {
                    overview.CurrentOperationStatus = WSBOperationStatus.Unknown;
                    overview.CurrentOperationStatusLiteral = running.JobType;
                }
            }
            catch (Exception ex)
            {
                overview.IsError = true;
                overview.ErrorMessage = ex.Message;
            }

            return overview;
        }

        /// <summary>The newest jobs first, at most maximumCount of them.</summary>
        public WSBJobList GetJobList(uint maximumCount)
        {
            var list = new WSBJobList();
            try
            {
                var jobs = WindowsServerBackup.GetJobs(domain, username, password);
                list.BackupJobs = Enumerable.Reverse(jobs).Take((int)Math.Min(maximumCount, int.MaxValue)).Select(j => new WSBJob
                {
                    JobType = j.JobType,
                    JobState = j.JobState,
                    CurrentOperation = j.CurrentOperation,
                    StartTime = j.StartTime,
                    EndTime = j.EndTime,
                    IsSuccessful = j.JobState != "Running" && j.HResult == 0,
                    ErrorDescription = j.ErrorDescription
                }).ToList();
            }
            catch (Exception ex)
            {
                list.IsError = true;
                list.ErrorMessage = ex.Message;
            }

            return list;
        }

        /// <summary>Runs the backup policy's backup now; throws when the feature refuses.</summary>
        public void StartBackup()
        {
            WindowsServerBackup.StartBackup(domain, username, password);
        }

        /// <summary>
        /// The backups that started or ended since the time (local): a failure is an Error, a
        /// success is finalized (with warnings when it tells of any), a backup that started is
        /// BackupStarted, one still running that started before is BackupInProgress. Failures and
        /// the others are left out when not asked for.
        /// </summary>
        public List<WSBNotification> GetNotifications(DateTime since, bool includeFailures, bool includeSuccesses)
        {
            var notifications = new List<KeyValuePair<DateTime, WSBNotification>>();
            foreach (var job in WindowsServerBackup.GetJobs(domain, username, password).Where(j => j.JobType == "Backup"))
            {
                if (job.JobState == "Running")
                {
                    if (includeSuccesses)
                    {
                        bool started = job.StartTime >= since;
                        notifications.Add(Notification(job.StartTime ?? since, started ? WSBNotificationType.BackupStarted : WSBNotificationType.BackupInProgress,
                            (started ? "Backup started at " : "Backup in progress since ") + job.StartTime));
                    }
                }
                else if (job.EndTime >= since)
                {
                    if (job.HResult != 0 && includeFailures)
                    {
                        notifications.Add(Notification(job.EndTime.Value, WSBNotificationType.Error, $"Backup failed at {job.EndTime}: {job.ErrorDescription}"));
                    }
                    else if (job.HResult == 0 && includeSuccesses)
                    {
                        bool warned = !string.IsNullOrWhiteSpace(job.ErrorDescription);
                        notifications.Add(Notification(job.EndTime.Value, warned ? WSBNotificationType.BackupFinalizedSuccessfullyWithWarnings : WSBNotificationType.BackupFinalizedSuccessfully,
                            $"Backup completed at {job.EndTime}" + (warned ? ": " + job.ErrorDescription : string.Empty)));
                    }
                }
            }

            return notifications.OrderBy(n => n.Key).Select(n => n.Value).ToList();
        }

        /// <summary>Forgets the impersonated user.</summary>
        public void ShutDown()
        {
            SetupImpersonation(null, null, null);
        }

        private static KeyValuePair<DateTime, WSBNotification> Notification(DateTime time, WSBNotificationType type, string message)
        {
            return new KeyValuePair<DateTime, WSBNotification>(time, new WSBNotification { NotificationType = type, Message = message });
        }

        private static DateTime NextTime(List<TimeSpan> schedule, DateTime now)
        {
            return schedule.Select(t => now.Date + t).Select(t => t > now ? t : t.AddDays(1)).Min();
        }
    }
}
