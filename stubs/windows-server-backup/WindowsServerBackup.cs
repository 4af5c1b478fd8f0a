// Stand-in for Windows Server Backup as the agent drives it: the backup feature's PowerShell
// commands (the backup policy's schedule, the backup jobs, starting the policy's backup), run
// under the user the agent impersonates. Linux and Mono have no backup feature. It answers from
// the data a test sets in Data, or that a program loads at start from windows-server-backup.xml
// beside it (a WindowsServerBackupData element, child elements named like its properties): the
// feature is missing until the data says it is installed, a user other than the one the data
// names is refused, and a started backup is added to the jobs with the result the data gives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RalleZa.WSB
{
    public static class WindowsServerBackup
    {
        private static readonly object Sync = new object();

        static WindowsServerBackup()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "windows-server-backup.xml");
            if (File.Exists(path))
            {
                using (var stream = File.OpenRead(path))
                {
                    Data = (WindowsServerBackupData)new XmlSerializer(typeof(WindowsServerBackupData)).Deserialize(stream);
                }
            }
        }

        public static WindowsServerBackupData Data { get; set; } = new WindowsServerBackupData();

        /// <summary>The times of day the policy backs up at; null when no policy is set.</summary>
        public static List<TimeSpan> GetPolicySchedule(string domain, string username, string password)
        {
            lock (Sync)
            {
                Check(domain, username, password);
                return Data.Schedule == null || Data.Schedule.Count == 0 ? null : Data.Schedule.Select(TimeSpan.Parse).ToList();
            }
        }

        /// <summary>Every backup job the feature knows, in the order they ran.</summary>
        public static List<BackupJobRecord> GetJobs(string domain, string username, string password)
        {
            lock (Sync)
            {
                Check(domain, username, password);
                return Data.Jobs.Select(j => j.Copy()).ToList();
            }
        }

        /// <summary>Runs the policy's backup now; it ends with the data's NextBackupHResult and NextBackupError.</summary>
        public static void StartBackup(string domain, string username, string password)
        {
            lock (Sync)
            {
                Check(domain, username, password);
                if (Data.Schedule == null || Data.Schedule.Count == 0)
                {
                    throw new InvalidOperationException("No backup policy is set, so there is no backup to start.");
                }

                Data.Jobs.Add(new BackupJobRecord
                {
                    JobType = "Backup",
                    JobState = "Completed",
                    StartTime = DateTime.Now,
                    EndTime = DateTime.Now,
                    HResult = Data.NextBackupHResult,
                    ErrorDescription = Data.NextBackupError
                });
            }
        }

        private static void Check(string domain, string username, string password)
        {
            if (!Data.Installed)
            {
                throw new InvalidOperationException("The Windows Server Backup feature is not installed.");
            }

            if (Data.Username != null && (username != Data.Username || password != Data.Password || (Data.Domain != null && domain != Data.Domain)))
            {
                throw new UnauthorizedAccessException("Access is denied.");
            }
        }
    }

    public class WindowsServerBackupData
    {
        public bool Installed { get; set; }

        /// <summary>The user the backup commands run for; null lets any user run them.</summary>
        public string Domain { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>The policy's times of day ("21:00"); empty when no policy is set.</summary>
        public List<string> Schedule { get; set; } = new List<string>();

        public List<BackupJobRecord> Jobs { get; set; } = new List<BackupJobRecord>();

        public int NextBackupHResult { get; set; }

        public string NextBackupError { get; set; }
    }

    public class BackupJobRecord
    {
        public string JobType { get; set; }

        /// <summary>"Running" while it runs, then "Completed".</summary>
        public string JobState { get; set; }

        public string CurrentOperation { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        /// <summary>0 when the job succeeded.</summary>
        public int HResult { get; set; }

        /// <summary>What went wrong, or for a successful job what it warned of.</summary>
        public string ErrorDescription { get; set; }

        internal BackupJobRecord Copy()
        {
            return (BackupJobRecord)MemberwiseClone();
        }
    }
}
