using System;

namespace RalleZa.WSB.Types
{
    public class WSBNotification
    {
        public WSBNotificationType NotificationType { get; set; }

        public DateTime Time { get; set; }

        public string Message { get; set; }
    }
}
