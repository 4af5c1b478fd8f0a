using System;
using System.Globalization;
using RalleZa.Localization.Notification;
using RalleZa.Types;
using Xunit;

namespace RalleZa.Localization.Tests
{
    public class NotificationServiceTests
    {
        [Fact]
        public void RendersTheTitleAndTheBodyFromTheirOwnMessages()
        {
            var notification = new RalleZa.Types.Notification(NotificationType.LOW_MEMORY);
            notification.AddTitle(new NotificationMessage(NotificationTemplate.LOW_MEMORY_MESSAGE, "512 MB"));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.LOW_MEMORY_GENERAL_STATS, "80%"));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.LOW_MEMORY_TOP_PROCESS, "mono"));
            notification.AddMessage(new NotificationMessage(NotificationTemplate.LOW_MEMORY_TOP_PROCESS_NAME_COLUMN, false, "1 GB"));
            var culture = new CultureInfo("en-US");

            // The notification resources hold no text here (their keys are hidden), so each line
            // shows its template's name and parameters.
            Assert.Equal("LOW_MEMORY_MESSAGE 512 MB", NotificationService.GetNotificationTitle(notification, culture, false));
            Assert.Equal("LOW_MEMORY_GENERAL_STATS 80%" + Environment.NewLine + "LOW_MEMORY_TOP_PROCESS monoLOW_MEMORY_TOP_PROCESS_NAME_COLUMN 1 GB",
                NotificationService.GetNotificationMessage(notification, culture, false));
            Assert.Equal(string.Empty, NotificationService.GetNotificationTitle(new RalleZa.Types.Notification(NotificationType.SHUTDOWN), culture, false));
        }
    }
}
