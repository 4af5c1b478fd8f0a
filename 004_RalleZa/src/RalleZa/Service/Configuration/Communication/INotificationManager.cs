using RalleZa.Types;

namespace RalleZa.Service.Configuration.Communication
{
    /// <summary>
    /// The agent's notification filter, as the parts that raise notifications outside the service
    /// see it.
    /// </summary>
    public interface INotificationManager
    {
        /// <summary>
        /// Passes the notification to the channels unless it is blocked, suppressed or a repeat;
        /// bypassCurrent skips the suppression check.
        /// </summary>
        bool AddNotification(Notification notification, bool bypassCurrent = false);
    }
}
