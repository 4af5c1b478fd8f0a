using System;
using RalleZa.Types;

public interface INotificationChannel : IDisposable
{
	bool IsAvailable();

	bool Send(Notification notification);
}
