// Stand-in for the update server (WSUS) of this computer and its administration API, which 015's
// Management.WSUS.WSUSManager reads and commands and which only a Windows server with the update
// services role has. It holds, in process, the server's computers, computer groups, updates with
// their approvals and the per-computer update states, the synchronization history and what the
// upstream server would hand the next synchronization: the data a test or a start gives it (a
// start loads wsus-server.xml beside the program, an XML form of UpdateServerData). Approvals
// and declines change the updates. A synchronization runs for SynchronizationSeconds, can be
// stopped, and then fails with SynchronizationError when that is set, or brings the upstream's new
// and revised updates and declines the expired ones, once; each stays in the history.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace UpdateServices
{
    public class UpdateServerData
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public bool SynchronizeAutomatically { get; set; }

        public List<ComputerGroup> Groups { get; set; } = new List<ComputerGroup>();

        public List<Computer> Computers { get; set; } = new List<Computer>();

        public List<Update> Updates { get; set; } = new List<Update>();

        public List<Synchronization> History { get; set; } = new List<Synchronization>();

        /// <summary>Updates the next synchronization brings: new ones, or a higher revision of one the server has.</summary>
        public List<Update> UpstreamUpdates { get; set; } = new List<Update>();

        /// <summary>The ids of updates the next synchronization finds expired.</summary>
        public List<string> UpstreamExpired { get; set; } = new List<string>();

        public double SynchronizationSeconds { get; set; }

        /// <summary>The error the synchronizations fail with; null: they succeed.</summary>
        public string SynchronizationError { get; set; }
    }

    public class ComputerGroup
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    public class Computer
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string IPAddress { get; set; }

        public string OSDescription { get; set; }

        /// <summary>Whether it reports to a downstream server rather than to this one.</summary>
        public bool Downstream { get; set; }

        public List<string> GroupIds { get; set; } = new List<string>();

        public DateTime? LastSyncTime { get; set; }

        public DateTime? LastReportedStatusTime { get; set; }

        public List<UpdateState> Updates { get; set; } = new List<UpdateState>();
    }

    public class UpdateState
    {
        public string UpdateId { get; set; }

        /// <summary>NotApplicable, NotInstalled, Downloaded, Installed, Failed or InstalledPendingReboot.</summary>
        public string Status { get; set; }
    }

    public class Update
    {
        public string Id { get; set; }

        public int Revision { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string KBArticle { get; set; }

        /// <summary>Critical Updates, Security Updates, Updates, ...</summary>
        public string Classification { get; set; }

        public DateTime ReleaseDate { get; set; }

        public bool Declined { get; set; }

        public List<Approval> Approvals { get; set; } = new List<Approval>();
    }

    public class Approval
    {
        public string GroupId { get; set; }

        /// <summary>Install or Uninstall.</summary>
        public string Action { get; set; }
    }

    public class Synchronization
    {
        public string Id { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        /// <summary>Running, Succeeded, Failed or Canceled.</summary>
        public string Result { get; set; }

        public int NewUpdates { get; set; }

        public int RevisedUpdates { get; set; }

        public int ExpiredUpdates { get; set; }

        public string Error { get; set; }
    }

    /// <summary>The update server of this computer, shared by everything in the process.</summary>
    public static class UpdateServer
    {
        private static readonly object sync = new object();
        private static UpdateServerData data = new UpdateServerData();
        private static ManualResetEvent stopSynchronization;

        static UpdateServer()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wsus-server.xml");
            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    Load((UpdateServerData)new XmlSerializer(typeof(UpdateServerData)).Deserialize(stream));
                }
            }
        }

        /// <summary>Replaces everything the server holds.</summary>
        public static void Load(UpdateServerData serverData)
        {
            lock (sync)
            {
                data = serverData;
            }
        }

        /// <summary>Runs read on what the server holds, which nothing changes meanwhile.</summary>
        public static T Read<T>(Func<UpdateServerData, T> read)
        {
            lock (sync)
            {
                return read(data);
            }
        }

        /// <summary>Approves an update for a group (Install or Uninstall), or takes the group's approval back (NotApproved).</summary>
        public static void Approve(string updateId, string groupId, string action)
        {
            lock (sync)
            {
                Update update = Find(updateId);
                if (!data.Groups.Any(group => group.Id == groupId))
                {
                    throw new ArgumentException("No computer group has the id " + groupId + ".");
                }
                if (update.Declined && action != "NotApproved")
                {
                    throw new InvalidOperationException("The update " + update.Title + " is declined.");
                }
                update.Approvals.RemoveAll(approval => approval.GroupId == groupId);
                if (action != "NotApproved")
                {
                    update.Approvals.Add(new Approval { GroupId = groupId, Action = action });
                }
            }
        }

        /// <summary>Declines an update, which takes its approvals back.</summary>
        public static void Decline(string updateId)
        {
            lock (sync)
            {
                Update update = Find(updateId);
                update.Declined = true;
                update.Approvals.Clear();
            }
        }

        /// <summary>Starts a synchronization with the upstream server and gives its id; one runs at a time.</summary>
        public static string StartSynchronization()
        {
            Synchronization run;
            ManualResetEvent stop = new ManualResetEvent(false);
            double seconds;
            lock (sync)
            {
                if (stopSynchronization != null)
                {
                    throw new InvalidOperationException("A synchronization is running.");
                }
                run = new Synchronization { Id = Guid.NewGuid().ToString(), StartTime = DateTime.Now, Result = "Running" };
                data.History.Add(run);
                stopSynchronization = stop;
                seconds = data.SynchronizationSeconds;
            }
            new Thread(() =>
            {
                bool stopped = stop.WaitOne(TimeSpan.FromSeconds(seconds));
                lock (sync)
                {
                    if (stopped)
                    {
                        run.Result = "Canceled";
                    }
                    else if (data.SynchronizationError != null)
                    {
                        run.Result = "Failed";
                        run.Error = data.SynchronizationError;
                    }
                    else
                    {
                        Synchronize(run);
                    }
                    run.EndTime = DateTime.Now;
                    stopSynchronization = null;
                }
            }) { IsBackground = true }.Start();
            return run.Id;
        }

        /// <summary>Stops the synchronization that runs, if one does.</summary>
        public static void StopSynchronization()
        {
            lock (sync)
            {
                stopSynchronization?.Set();
            }
        }

        private static void Synchronize(Synchronization run)
        {
            foreach (Update upstream in data.UpstreamUpdates)
            {
                int index = data.Updates.FindIndex(update => update.Id == upstream.Id);
                if (index < 0)
                {
                    data.Updates.Add(upstream);
                    run.NewUpdates++;
                }
                else if (upstream.Revision > data.Updates[index].Revision)
                {
                    upstream.Approvals = data.Updates[index].Approvals;
                    upstream.Declined = data.Updates[index].Declined;
                    data.Updates[index] = upstream;
                    run.RevisedUpdates++;
                }
            }
            foreach (Update expired in data.Updates.Where(update => data.UpstreamExpired.Contains(update.Id) && !update.Declined))
            {
                expired.Declined = true;
                expired.Approvals.Clear();
                run.ExpiredUpdates++;
            }
            data.UpstreamUpdates = new List<Update>();
            data.UpstreamExpired = new List<string>();
            run.Result = "Succeeded";
        }

        private static Update Find(string updateId)
        {
            return data.Updates.FirstOrDefault(update => update.Id == updateId) ?? throw new ArgumentException("No update has the id " + updateId + ".");
        }
    }
}
