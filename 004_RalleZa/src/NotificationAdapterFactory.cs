using RalleZa.Service.Notifications;

internal static class NotificationAdapterFactory
{
    public static IValueHolder2<NotificationAdapter> CreateNotificationAdapter(string name)
    {
        return new PersistentNotificationQueue(name);
    }
}
