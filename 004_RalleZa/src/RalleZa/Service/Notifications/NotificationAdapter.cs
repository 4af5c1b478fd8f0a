using System;
using RalleZa.Types;

namespace RalleZa.Service.Notifications
{
    /// <summary>
    /// A notification waiting in the persistent queue, under the id its sender waits on.
    /// </summary>
    public sealed class NotificationAdapter
    {
        public NotificationAdapter()
        {
        }

        public NotificationAdapter(Notification notification)
        {
            Id = Guid.NewGuid();
            Notification = notification;
        }

        public Guid Id { get; set; }

        public Notification Notification { get; set; }
    }
}
