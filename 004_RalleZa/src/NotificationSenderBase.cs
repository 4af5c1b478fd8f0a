/*
 * A base notification channel. Send renders the title and message in en-US and passes them, with
 * the identifier and priority, to sendDelegate, which derived classes must assign. IsAvailable
 * always reports false.
 */
using System;
using RalleZa.Types;

public abstract class NotificationSenderBase : INotificationChannel, IDisposable {
	protected Func<string, string, string, NotificationPriority, bool> sendDelegate;

	public virtual void Dispose() {
	}

	public bool IsAvailable() {
		return false;
	}

	public virtual bool Send(Notification notification) {
		var defaultLanguage = new System.Globalization.CultureInfo("en-US");
		var title = RalleZa.Localization.Notification.NotificationService.GetNotificationTitle(notification, defaultLanguage, false);
		var msg = RalleZa.Localization.Notification.NotificationService.GetNotificationMessage(notification, defaultLanguage, false);

		return this.sendDelegate(notification.Identifier, title, msg, notification.Priority);
	}
}
