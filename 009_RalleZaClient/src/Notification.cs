using System;

namespace RalleZa.Client
{
    /// <summary>
    /// Values rise with urgency, from LOW = 0 to CRITICAL = 3. For example, priority &gt;= ELEVATED
    /// selects ELEVATED and CRITICAL.
    /// </summary>
    public enum NotificationPriority
    {
        CRITICAL = 0x3,
        ELEVATED = 0x2,
        NORMAL = 0x1,
        LOW = 0x0,
    }

    public class Notification
    {
        private string message;
        private NotificationPriority priority;
        private readonly String identifier;

        public string Message { get { return this.message; } }
        public NotificationPriority Priority { get { return this.priority; } }

        /// <summary>
        /// The notification identifier potentially used to control multiple notifications. <br />
        /// The identifier is case-sensitive. Length must be between 1 and 64 characters.
        /// </summary>
        public String Identifier { get { return identifier; } }

        /// <summary>
        /// Internal, so plugins cannot build notifications themselves. They go through
        /// ClientPlugin, which trims the message and caps it at 5000 characters. Identifier stays
        /// null here.
        /// </summary>
        internal Notification(string message, NotificationPriority priority) { this.message = message; this.priority = priority; }

        /// <summary>
        /// The identifier is stored without checks on length or case.
        /// </summary>
        internal Notification(String message, NotificationPriority priority, String identifier)
        {
            this.message = message;
            this.priority = priority;
            this.identifier = identifier;
        }
    }
}
