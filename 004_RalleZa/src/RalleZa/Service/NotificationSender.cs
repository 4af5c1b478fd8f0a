/*
 * Sends a notification, with a force flag, and reports the outcome.
 */
namespace RalleZa.Service
{
    using RalleZa.Types;

    public interface NotificationSender
    {
        bool SendNotification(
            Notification notification,
            bool force);
    }
}
