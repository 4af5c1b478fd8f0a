// Stand-in for the StorageCraft backup service (ShadowProtect's service and its administration API)
// that 015's Management.StorageCraft.StorageCraftManager reads and commands, which only a Windows
// computer with the product installed has. It holds, in process, the backup jobs, the history of
// their runs and the product licence that a test or a start gives it (a start loads
// storagecraft-service.xml beside the program, an XML form of ServiceData). A job started runs for
// its RunSeconds and then ends as its data says: failed with FailWith when that is set, else
// succeeded; each run stays in the history. The licence is reported exactly as the data gives it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace StorageCraftService
{
    public class ServiceData
    {
        public string Version { get; set; }

        public ProductLicense License { get; set; }

        public List<BackupJob> Jobs { get; set; } = new List<BackupJob>();

        public List<BackupRun> History { get; set; } = new List<BackupRun>();
    }

    public class ProductLicense
    {
        public string ProductName { get; set; }

        public string Edition { get; set; }

        public bool Activated { get; set; }

        public DateTime? ExpirationDate { get; set; }
    }

    public class BackupJob
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public List<string> Volumes { get; set; } = new List<string>();

        public string Destination { get; set; }

        public string Schedule { get; set; }

        public DateTime? NextRunTime { get; set; }

        /// <summary>How long a run of the job takes.</summary>
        public double RunSeconds { get; set; }

        /// <summary>The error a run of the job fails with; null: runs succeed.</summary>
        public string FailWith { get; set; }
    }

    public class BackupRun
    {
        public string Id { get; set; }

        public string JobId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        /// <summary>Running, Succeeded, Failed or Canceled.</summary>
        public string State { get; set; }

        public string Error { get; set; }
    }

    /// <summary>The backup service of this computer, shared by everything in the process.</summary>
    public static class BackupService
    {
        private static readonly object sync = new object();
        private static ServiceData data = new ServiceData();

        static BackupService()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "storagecraft-service.xml");
            if (File.Exists(path))
            {
                Load(path);
            }
        }

        /// <summary>Replaces the service's jobs, history and licence with those of an XML file.</summary>
        public static void Load(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                Load((ServiceData)new XmlSerializer(typeof(ServiceData)).Deserialize(stream));
            }
        }

        /// <summary>Replaces the service's jobs, history and licence.</summary>
        public static void Load(ServiceData serviceData)
        {
            lock (sync)
            {
                data = serviceData;
            }
        }

        public static string Version
        {
            get { lock (sync) { return data.Version; } }
        }

        public static ProductLicense License
        {
            get { lock (sync) { return data.License; } }
        }

        public static List<BackupJob> GetJobs()
        {
            lock (sync)
            {
                return data.Jobs.ToList();
            }
        }

        /// <summary>Every run, in the order they started, each as it stands now.</summary>
        public static List<BackupRun> GetHistory()
        {
            lock (sync)
            {
                return data.History.Select(Copy).ToList();
            }
        }

        /// <summary>Starts a run of the job; a job runs once at a time.</summary>
        public static void StartJob(string jobId)
        {
            BackupJob job;
            BackupRun run;
            lock (sync)
            {
                job = data.Jobs.FirstOrDefault(j => j.Id == jobId) ?? throw new ArgumentException("No backup job has the id " + jobId + ".");
                if (data.History.Any(r => r.JobId == jobId && r.State == "Running"))
                {
                    throw new InvalidOperationException("The backup job " + job.Name + " is running.");
                }
                run = new BackupRun { Id = Guid.NewGuid().ToString(), JobId = jobId, StartTime = DateTime.Now, State = "Running" };
                data.History.Add(run);
            }
            new Thread(() =>
            {
                Thread.Sleep(TimeSpan.FromSeconds(job.RunSeconds));
                lock (sync)
                {
                    run.EndTime = DateTime.Now;
                    run.State = job.FailWith == null ? "Succeeded" : "Failed";
                    run.Error = job.FailWith;
                }
            }) { IsBackground = true }.Start();
        }

        private static BackupRun Copy(BackupRun run)
        {
            return new BackupRun { Id = run.Id, JobId = run.JobId, StartTime = run.StartTime, EndTime = run.EndTime, State = run.State, Error = run.Error };
        }
    }
}
