using System;
using RalleZa.CommandHandlers.Commands;

namespace RalleZa.CommandHandlers
{
    /// <summary>
    /// Runs trackable commands and keeps their status by tracking id until the outcome has been
    /// reported and the entry has aged out.
    /// </summary>
    public interface ITrackableCommandHandler
    {
        /// <summary>
        /// Queues the command; it runs on a pool thread and its outcome is reported when it ends.
        /// </summary>
        void QueueCommand(TrackableCommand command);

        /// <summary>
        /// Queues the action under the given tracking id.
        /// </summary>
        void QueueCommand(Guid commandId, Action action);

        /// <summary>
        /// Sets the final status of a command and reports its outcome.
        /// </summary>
        void UpdateCommandStatus(Guid commandId, bool succeeded, string message);

        /// <summary>
        /// Gives the status of a known command; false and a null status for an unknown id.
        /// </summary>
        bool ReportStatus(Guid commandId, out string status);

        /// <summary>
        /// Forgets the commands that ended longer ago than the entry lifetime.
        /// </summary>
        void RemoveOldEntries();
    }
}
