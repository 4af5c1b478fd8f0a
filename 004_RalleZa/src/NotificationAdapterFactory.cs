using System;
using System.IO;
using DiskQueue;
using RalleZa.Service.Configuration;
using RalleZa.Service.Notifications;

internal static class NotificationAdapterFactory
{
    /// <summary>
    /// The queue lives in a folder of its name in the agent's data folder; a queue left idle for
    /// 30 minutes is trimmed.
    /// </summary>
    public static IValueHolder2<NotificationAdapter> CreateNotificationAdapter(string name)
    {
        string path = Path.Combine(RuntimeSettings.WorkingPath, name);
        // Waits up to 60 seconds for the queue at this path to become free before giving up.
        return new PersistentNotificationQueue(PersistentQueue.WaitFor(path, TimeSpan.FromSeconds(60)), path, TimeSpan.FromMinutes(30));
    }
}
