using RalleZa.Types;

namespace RalleZa.CommandHandlers
{
    /// <summary>
    /// Sends the outcome of a trackable command to the server.
    /// </summary>
    public interface ITrackableCommandReporter
    {
        void SetTrackableCommandOutcome(TrackableCommandOutcome outcome);
    }
}
