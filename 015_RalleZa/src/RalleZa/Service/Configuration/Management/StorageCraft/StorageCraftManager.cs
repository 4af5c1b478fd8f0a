using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RalleZa.Types;
using StorageCraftService;

namespace RalleZa.Service.Configuration.Management.StorageCraft
{
    /// <summary>
    /// The StorageCraft backup service on this computer: its backup jobs and their states, the
    /// history of their runs and the licence as the product reports it, a backup run now, and the
    /// checks that raise <see cref="BackupFailed"/>, <see cref="BackupCompleted"/> and
    /// <see cref="LicenseWillExpire"/>.
    /// </summary>
    public class StorageCraftManager : IDisposable
    {
        private readonly TimeSpan checkInterval;
        private readonly object sync = new object();
        private Timer checkTimer;

        /// <summary>The runs already finished or reported; null while the checks are off.</summary>
        private HashSet<string> finishedRuns;
        /// <summary>The licence state last reported: the days left, or "not activated".</summary>
        private string reportedLicense;

        public StorageCraftManager()
            : this(TimeSpan.FromMinutes(1))
        {
        }

        /// <summary>checkInterval: how often the checks read the runs and the licence while they are on.</summary>
        public StorageCraftManager(TimeSpan checkInterval)
        {
            this.checkInterval = checkInterval;
        }

        /// <summary>Raised by the checks with the job's name, the run's duration and its error, for each run that failed.</summary>
        public event Action<string, TimeSpan, string> BackupFailed;

        /// <summary>Raised by the checks with the job's name, the run's duration and no error, for each run that succeeded.</summary>
        public event Action<string, TimeSpan, string> BackupCompleted;

        /// <summary>
        /// Raised by the checks with the days left before the licence expires, once for each number
        /// within LicenseExpirationThreshold (none or less once it has expired); with null once when
        /// the product is not activated.
        /// </summary>
        public event Action<int?> LicenseWillExpire;

        /// <summary>Days before the licence expires from which LicenseWillExpire is raised.</summary>
        public int LicenseExpirationThreshold { get; set; }

        public bool NotifyFailedBackups { get; set; }

        public bool NotifySuccessfulBackups { get; set; }

        public bool NotifyLicenseExpiration { get; set; }

        /// <summary>
        /// Starts or stops the checks: enabling them checks at once and then at every interval. The
        /// runs that ended before they were enabled are not reported.
        /// </summary>
        public bool NotificationChecksEnabled
        {
            get
            {
                lock (sync)
                {
                    return checkTimer != null;
                }
            }
            set
            {
                lock (sync)
                {
                    if (value == (checkTimer != null))
                    {
                        return;
                    }
                    if (value)
                    {
                        finishedRuns = new HashSet<string>(BackupService.GetHistory().Where(run => run.EndTime.HasValue).Select(run => run.Id));
                        reportedLicense = null;
                        checkTimer = new Timer(Check, null, TimeSpan.Zero, checkInterval);
                    }
                    else
                    {
                        checkTimer.Dispose();
                        checkTimer = null;
                        finishedRuns = null;
                    }
                }
            }
        }

        public StorageCraftOverview GetOverview()
        {
            List<BackupRun> history = BackupService.GetHistory();
            List<StorageCraftBackupJobState> states = BackupService.GetJobs().Select(job => State(job, history)).ToList();
            return new StorageCraftOverview
            {
                Version = BackupService.Version,
                JobCount = states.Count,
                RunningJobCount = states.Count(state => state == StorageCraftBackupJobState.Running),
                FailedJobCount = states.Count(state => state == StorageCraftBackupJobState.Failed),
                LastBackupTime = history.Where(run => run.State == "Succeeded").Select(run => run.EndTime).Max()
            };
        }

        /// <summary>The jobs in the state the filter names; Undefined gives every job.</summary>
        public StorageCraftBackupJobs GetBackupJobs(StorageCraftBackupJobFilter filter)
        {
            List<BackupRun> history = BackupService.GetHistory();
            IEnumerable<StorageCraftBackupJob> jobs = BackupService.GetJobs().Select(job => new StorageCraftBackupJob
            {
                Id = job.Id,
                Name = job.Name,
                State = State(job, history),
                LastRunTime = LastRun(job, history)?.StartTime,
                NextRunTime = job.NextRunTime
            });
            if (filter != StorageCraftBackupJobFilter.Undefined)
            {
                StorageCraftBackupJobState wanted = (StorageCraftBackupJobState)Enum.Parse(typeof(StorageCraftBackupJobState), filter.ToString());
                jobs = jobs.Where(job => job.State == wanted);
            }
            return new StorageCraftBackupJobs { Jobs = jobs.ToList() };
        }

        public StorageCraftBackupJobDetails GetBackupJobDetails(string jobId)
        {
            BackupJob job = Job(jobId);
            List<BackupRun> history = BackupService.GetHistory();
            BackupRun last = LastRun(job, history);
            return new StorageCraftBackupJobDetails
            {
                Id = job.Id,
                Name = job.Name,
                State = State(job, history),
                Volumes = job.Volumes.ToList(),
                Destination = job.Destination,
                Schedule = job.Schedule,
                LastRunTime = last?.StartTime,
                NextRunTime = job.NextRunTime,
                LastError = last?.Error
            };
        }

        /// <summary>
        /// The runs of a job (of every job when jobId is null), newest first: those after the run
        /// lastDocumentId when it is given, at most count of them.
        /// </summary>
        public StorageCraftBackupHistory GetBackupHistory(string jobId, string lastDocumentId, uint count)
        {
            Dictionary<string, string> names = BackupService.GetJobs().ToDictionary(job => job.Id, job => job.Name);
            IEnumerable<BackupRun> runs = BackupService.GetHistory().Where(run => jobId == null || run.JobId == jobId).Reverse();
            if (lastDocumentId != null)
            {
                runs = runs.SkipWhile(run => run.Id != lastDocumentId).Skip(1);
            }
            return new StorageCraftBackupHistory
            {
                JobId = jobId,
                Items = runs.Take((int)Math.Min(count, int.MaxValue)).Select(run => new StorageCraftBackupHistoryItem
                {
                    Id = run.Id,
                    JobId = run.JobId,
                    JobName = names.TryGetValue(run.JobId, out string name) ? name : null,
                    StartTime = run.StartTime,
                    EndTime = run.EndTime,
                    State = RunState(run),
                    Error = run.Error
                }).ToList()
            };
        }

        /// <summary>The licence as the product reports it.</summary>
        public StorageCraftLicense GetLicense()
        {
            ProductLicense license = BackupService.License;
            return license == null ? null : new StorageCraftLicense
            {
                ProductName = license.ProductName,
                Edition = license.Edition,
                IsActivated = license.Activated,
                ExpirationDate = license.ExpirationDate
            };
        }

        /// <summary>Starts a backup job now (the server's StorageCraftTask command); it runs on in the service.</summary>
        public void RunBackupNow(string jobId)
        {
            BackupService.StartJob(Job(jobId).Id);
        }

        public void Dispose()
        {
            NotificationChecksEnabled = false;
        }

        private static BackupJob Job(string jobId)
        {
            return BackupService.GetJobs().FirstOrDefault(job => job.Id == jobId) ?? throw new ArgumentException("No backup job has the id " + jobId + ".");
        }

        private static BackupRun LastRun(BackupJob job, List<BackupRun> history)
        {
            return history.LastOrDefault(run => run.JobId == job.Id);
        }

        /// <summary>Running while a run is, else how its last run ended; Idle when it never ran.</summary>
        private static StorageCraftBackupJobState State(BackupJob job, List<BackupRun> history)
        {
            BackupRun last = LastRun(job, history);
            return last == null ? StorageCraftBackupJobState.Idle : RunState(last);
        }

        private static StorageCraftBackupJobState RunState(BackupRun run)
        {
            return (StorageCraftBackupJobState)Enum.Parse(typeof(StorageCraftBackupJobState), run.State);
        }

        private void Check(object state)
        {
            try
            {
                CheckRuns();
                CheckLicense();
            }
            catch (Exception)
            {
                // The service may not answer for a while: the next check tries again.
            }
        }

        private void CheckRuns()
        {
            Dictionary<string, string> names = BackupService.GetJobs().ToDictionary(job => job.Id, job => job.Name);
            foreach (BackupRun run in BackupService.GetHistory().Where(run => run.EndTime.HasValue))
            {
                lock (sync)
                {
                    if (finishedRuns == null || !finishedRuns.Add(run.Id))
                    {
                        continue;
                    }
                }
                string name = names.TryGetValue(run.JobId, out string jobName) ? jobName : run.JobId;
                TimeSpan duration = run.EndTime.Value - run.StartTime;
                if (run.State == "Failed" && NotifyFailedBackups)
                {
                    BackupFailed?.Invoke(name, duration, run.Error);
                }
                else if (run.State == "Succeeded" && NotifySuccessfulBackups)
                {
                    BackupCompleted?.Invoke(name, duration, null);
                }
            }
        }

        private void CheckLicense()
        {
            ProductLicense license = BackupService.License;
            if (!NotifyLicenseExpiration || license == null)
            {
                return;
            }
            int? daysLeft;
            if (!license.Activated)
            {
                daysLeft = null;
            }
            else if (license.ExpirationDate.HasValue && (license.ExpirationDate.Value.Date - DateTime.Today).Days <= LicenseExpirationThreshold)
            {
                daysLeft = (license.ExpirationDate.Value.Date - DateTime.Today).Days;
            }
            else
            {
                return;
            }
            string reported = daysLeft.HasValue ? daysLeft.ToString() : "not activated";
            lock (sync)
            {
                if (finishedRuns == null || reported == reportedLicense)
                {
                    return;
                }
                reportedLicense = reported;
            }
            LicenseWillExpire?.Invoke(daysLeft);
        }
    }
}
