/*
 * Disposable notification handler that reports whether it is enabled and whether handling
 * succeeded.
 */
namespace RalleZa.Service.Injection
{
    using RalleZa.Types;
    using System;

    public interface INotificationHandler : IDisposable
    {
        bool IsEnabled();

        bool Handle(
            Notification notification);
    }
}
