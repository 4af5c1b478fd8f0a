using System;
using System.Collections.Concurrent;
using System.Linq;
using RalleZa.CommandHandlers.Commands;
using RalleZa.Types;

namespace RalleZa.CommandHandlers
{
    /// <summary>
    /// Keeps one entry per tracking id: Queued, then Running, then Succeeded or Failed. A command
    /// that is queued again under a known id is not run twice.
    /// </summary>
    public sealed class TrackableCommandHandler : ITrackableCommandHandler
    {
        public const string Queued = "Queued";
        public const string Running = "Running";
        public const string Succeeded = "Succeeded";
        public const string Failed = "Failed";

        /// <summary>How long a finished command can still be asked about.</summary>
        public static readonly TimeSpan EntryLifetime = TimeSpan.FromHours(24);

        private readonly ConcurrentDictionary<Guid, Entry> entries = new ConcurrentDictionary<Guid, Entry>();
        private readonly ITrackableCommandReporter reporter;

        /// <summary>
        /// Without a reporter (the session helper has none) outcomes are only kept here.
        /// </summary>
        public TrackableCommandHandler(ITrackableCommandReporter reporter = null)
        {
            this.reporter = reporter;
        }

        public void QueueCommand(TrackableCommand command)
        {
            if (!entries.TryAdd(command.Id, new Entry { Status = Queued }))
            {
                TraceLog.Trace("TrackableCommandHandler", "Command " + command.Id + " is already known; not queued again.", false);
                return;
            }
            System.Threading.Tasks.Task.Run(() =>
            {
                SetStatus(command.Id, Running);
                try
                {
                    command.Execute();
                }
                catch (Exception ex)
                {
                    UpdateCommandStatus(command.Id, false, ex.Message);
                    return;
                }
                UpdateCommandStatus(command.Id, true, null);
            });
        }

        public void QueueCommand(Guid commandId, Action action)
        {
            QueueCommand(new TrackableCommand(commandId, action));
        }

        public void UpdateCommandStatus(Guid commandId, bool succeeded, string message)
        {
            Entry entry = entries.GetOrAdd(commandId, id => new Entry());
            lock (entry)
            {
                entry.Status = succeeded ? Succeeded : Failed;
                if (!string.IsNullOrEmpty(message))
                {
                    entry.Status += ": " + message;
                }
                entry.EndedAt = DateTime.UtcNow;
            }
            TraceLog.Trace("TrackableCommandHandler", "Command " + commandId + " " + entry.Status, false);
            reporter?.SetTrackableCommandOutcome(new TrackableCommandOutcome { CommandId = commandId, Succeeded = succeeded, Message = message });
        }

        public bool ReportStatus(Guid commandId, out string status)
        {
            status = null;
            if (!entries.TryGetValue(commandId, out Entry entry))
            {
                return false;
            }
            lock (entry)
            {
                status = entry.Status;
            }
            return true;
        }

        public void RemoveOldEntries()
        {
            DateTime oldest = DateTime.UtcNow - EntryLifetime;
            foreach (Guid id in entries.Where(e => e.Value.EndedAt.HasValue && e.Value.EndedAt.Value < oldest).Select(e => e.Key).ToList())
            {
                entries.TryRemove(id, out _);
            }
        }

        private void SetStatus(Guid commandId, string status)
        {
            if (entries.TryGetValue(commandId, out Entry entry))
            {
                lock (entry)
                {
                    if (!entry.EndedAt.HasValue)
                    {
                        entry.Status = status;
                    }
                }
            }
        }

        private sealed class Entry
        {
            public string Status;
            public DateTime? EndedAt;
        }
    }
}
