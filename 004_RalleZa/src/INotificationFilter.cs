/*
 * Decides whether to notify for a Notification, given a force flag.
 */
using RalleZa.Types;

public interface INotificationFilter
{
    bool ShouldNotify(Notification notification, bool force);
}
