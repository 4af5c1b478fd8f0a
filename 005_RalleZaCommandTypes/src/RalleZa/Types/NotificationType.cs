using System;
using System.Collections.Generic;

namespace RalleZa.Types
{
    /// <summary>
    /// The kinds of alert the agent raises: a class-style enum whose instances are the static
    /// fields below. A notification identifier starts with its type's value ("LOW_MEMORY",
    /// "EXCHANGE_MAILBOX_HIGH_SIZE&gt;mailbox", "PLUGIN_ONCE|Type|args"), which is how
    /// <see cref="Parse"/> finds the type again.
    /// </summary>
    public sealed class NotificationType
    {
        private static readonly List<NotificationType> all = new List<NotificationType>();

        // Occurrences: every one is news, so each may be sent again (AllowRepeating).
        public static readonly NotificationType AD_USER_LOCKED = new NotificationType("AD_USER_LOCKED", true);
        public static readonly NotificationType APPLICATIONS_ADDED = new NotificationType("APPLICATIONS_ADDED", true);
        public static readonly NotificationType APPLICATIONS_REMOVED = new NotificationType("APPLICATIONS_REMOVED", true);
        public static readonly NotificationType COMPUTER_REGISTERED = new NotificationType("COMPUTER_REGISTERED", true);
        public static readonly NotificationType ERA_CLIENT_THREAT = new NotificationType("ERA_CLIENT_THREAT", true);
        public static readonly NotificationType EVENT_LOG_WATCH_REPEATING = new NotificationType("EVENT_LOG_WATCH_REPEATING", true);
        public static readonly NotificationType FILE_FOLDER_CHANGED = new NotificationType("FILE_FOLDER_CHANGED", true);
        public static readonly NotificationType NETWORK_DEVICE_JOINED_NETWORK = new NotificationType("NETWORK_DEVICE_JOINED_NETWORK", true);
        public static readonly NotificationType NETWORK_DEVICE_LEFT_NETWORK = new NotificationType("NETWORK_DEVICE_LEFT_NETWORK", true);
        public static readonly NotificationType PLUGIN_REPEATING = new NotificationType("PLUGIN_REPEATING", true);
        public static readonly NotificationType PROCESS_STARTED = new NotificationType("PROCESS_STARTED", true);
        public static readonly NotificationType PROCESS_STOPPED = new NotificationType("PROCESS_STOPPED", true);
        public static readonly NotificationType RANSOMWARE_PROTECTION_DETECTION = new NotificationType("RANSOMWARE_PROTECTION_DETECTION", true);
        public static readonly NotificationType SHUTDOWN = new NotificationType("SHUTDOWN", true);
        public static readonly NotificationType SNMP = new NotificationType("SNMP", true);
        public static readonly NotificationType STARTUP = new NotificationType("STARTUP", true);
        public static readonly NotificationType STORAGECRAFT_FAILED_BACKUPS = new NotificationType("STORAGECRAFT_FAILED_BACKUPS", true);
        public static readonly NotificationType STORAGECRAFT_SUCCESSFUL_BACKUPS = new NotificationType("STORAGECRAFT_SUCCESSFUL_BACKUPS", true);
        public static readonly NotificationType SUSPEND = new NotificationType("SUSPEND", true);
        public static readonly NotificationType USB_DEVICE_INSERT = new NotificationType("USB_DEVICE_INSERT", true);
        public static readonly NotificationType USB_DEVICE_REMOVE = new NotificationType("USB_DEVICE_REMOVE", true);
        public static readonly NotificationType USER_LOGGED_IN = new NotificationType("USER_LOGGED_IN", true);
        public static readonly NotificationType USER_LOGGED_OUT = new NotificationType("USER_LOGGED_OUT", true);
        public static readonly NotificationType USER_SUPPORT_REQUEST = new NotificationType("USER_SUPPORT_REQUEST", true);
        public static readonly NotificationType WAKE_UP = new NotificationType("WAKE_UP", true);
        public static readonly NotificationType WIN_SERVER_BACKUP_FAIL = new NotificationType("WIN_SERVER_BACKUP_FAIL", true);
        public static readonly NotificationType WIN_SERVER_BACKUP_SUCCEEDED = new NotificationType("WIN_SERVER_BACKUP_SUCCEEDED", true);
        public static readonly NotificationType WSUS_SYNCHRONIZATION_FINISHED = new NotificationType("WSUS_SYNCHRONIZATION_FINISHED", true);

        // Conditions: sent once, then blocked until the server unblocks the identifier.
        public static readonly NotificationType AMAZON_ALARMS_TRIGGERED = new NotificationType("AMAZON_ALARMS_TRIGGERED", false);
        public static readonly NotificationType COMPUTER_BACK_ONLINE = new NotificationType("COMPUTER_BACK_ONLINE", false);
        public static readonly NotificationType COMPUTER_OFFLINE = new NotificationType("COMPUTER_OFFLINE", false);
        public static readonly NotificationType EVENT_LOG_WATCH = new NotificationType("EVENT_LOG_WATCH", false);
        public static readonly NotificationType EXCHANGE_DATABASE_DISMOUNTED = new NotificationType("EXCHANGE_DATABASE_DISMOUNTED", false);
        public static readonly NotificationType EXCHANGE_DATABASE_MOUNTED = new NotificationType("EXCHANGE_DATABASE_MOUNTED", false);
        public static readonly NotificationType EXCHANGE_MAILBOX_HIGH_SIZE = new NotificationType("EXCHANGE_MAILBOX_HIGH_SIZE", false);
        public static readonly NotificationType EXCHANGE_QUEUE_HIGH_SIZE = new NotificationType("EXCHANGE_QUEUE_HIGH_SIZE", false);
        public static readonly NotificationType HARDWARE_VALUE = new NotificationType("HARDWARE_VALUE", false);
        public static readonly NotificationType HDD_NOT_FOUND = new NotificationType("HDD_NOT_FOUND", false);
        public static readonly NotificationType HDD_SMART_FAILURE = new NotificationType("HDD_SMART_FAILURE", false);
        public static readonly NotificationType HIGH_CPU_USAGE = new NotificationType("HIGH_CPU_USAGE", false);
        public static readonly NotificationType HIGH_PING_TIME = new NotificationType("HIGH_PING_TIME", false);
        public static readonly NotificationType HYPERV_REPLICATION_CRITICAL = new NotificationType("HYPERV_REPLICATION_CRITICAL", false);
        public static readonly NotificationType HYPERV_REPLICATION_WARNING = new NotificationType("HYPERV_REPLICATION_WARNING", false);
        public static readonly NotificationType IIS_APP_POOL_STOPPED = new NotificationType("IIS_APP_POOL_STOPPED", false);
        public static readonly NotificationType IIS_WEB_SITE_STOPPED = new NotificationType("IIS_WEB_SITE_STOPPED", false);
        public static readonly NotificationType LOW_BATTERY = new NotificationType("LOW_BATTERY", false);
        public static readonly NotificationType LOW_CPU_USAGE = new NotificationType("LOW_CPU_USAGE", false);
        public static readonly NotificationType LOW_HDD_FREE_SPACE = new NotificationType("LOW_HDD_FREE_SPACE", false);
        public static readonly NotificationType LOW_MEMORY = new NotificationType("LOW_MEMORY", false);
        public static readonly NotificationType LOW_STORAGE_SPACE_OTHER = new NotificationType("LOW_STORAGE_SPACE_OTHER", false);
        public static readonly NotificationType LOW_STORAGE_SPACE_SYSTEM = new NotificationType("LOW_STORAGE_SPACE_SYSTEM", false);
        public static readonly NotificationType PERFORMANCE_COUNTER = new NotificationType("PERFORMANCE_COUNTER", false);
        public static readonly NotificationType PING_ERROR = new NotificationType("PING_ERROR", false);
        public static readonly NotificationType PLUGIN_ONCE = new NotificationType("PLUGIN_ONCE", false);
        public static readonly NotificationType PORT_NOT_AVAILABLE = new NotificationType("PORT_NOT_AVAILABLE", false);
        public static readonly NotificationType PROCESS_NOT_RESPONDING = new NotificationType("PROCESS_NOT_RESPONDING", false);
        public static readonly NotificationType PROCESS_OVER_CPU_USAGE = new NotificationType("PROCESS_OVER_CPU_USAGE", false);
        public static readonly NotificationType REBOOT_REQUIRED = new NotificationType("REBOOT_REQUIRED", false);
        public static readonly NotificationType REMOTE_CONTROL_DISABLED = new NotificationType("REMOTE_CONTROL_DISABLED", false);
        public static readonly NotificationType RULE_FIRED = new NotificationType("RULE_FIRED", false);
        public static readonly NotificationType SCOM_ALERTS_TRIGGERED = new NotificationType("SCOM_ALERTS_TRIGGERED", false);
        public static readonly NotificationType SCOM_WARNINGS_TRIGGERED = new NotificationType("SCOM_WARNINGS_TRIGGERED", false);
        public static readonly NotificationType SECURITY_ANTIVIRUS_DISABLED = new NotificationType("SECURITY_ANTIVIRUS_DISABLED", false);
        public static readonly NotificationType SECURITY_ANTIVIRUS_OUTDATED = new NotificationType("SECURITY_ANTIVIRUS_OUTDATED", false);
        public static readonly NotificationType SECURITY_FIREWALL_DISABLED = new NotificationType("SECURITY_FIREWALL_DISABLED", false);
        public static readonly NotificationType SERVICE_MISSED = new NotificationType("SERVICE_MISSED", false);
        public static readonly NotificationType SERVICE_STOP = new NotificationType("SERVICE_STOP", false);
        public static readonly NotificationType SNMP_ALERT = new NotificationType("SNMP_ALERT", false);
        public static readonly NotificationType SQL_SERVER_HIGH_DATABASE_SIZE = new NotificationType("SQL_SERVER_HIGH_DATABASE_SIZE", false);
        public static readonly NotificationType SQL_SERVER_LONG_QUERY_EXECUTION_TIME = new NotificationType("SQL_SERVER_LONG_QUERY_EXECUTION_TIME", false);
        public static readonly NotificationType SQL_SERVER_QUERY_FILTER = new NotificationType("SQL_SERVER_QUERY_FILTER", false);
        public static readonly NotificationType SSL_CERTIFICATE_HAS_EXPIRED = new NotificationType("SSL_CERTIFICATE_HAS_EXPIRED", false);
        public static readonly NotificationType SSL_CERTIFICATE_WILL_EXPIRE = new NotificationType("SSL_CERTIFICATE_WILL_EXPIRE", false);
        public static readonly NotificationType STORAGECRAFT_LICENSE_EXPIRATION = new NotificationType("STORAGECRAFT_LICENSE_EXPIRATION", false);
        public static readonly NotificationType VMWARE_ALARMS_TRIGGERED = new NotificationType("VMWARE_ALARMS_TRIGGERED", false);
        public static readonly NotificationType VMWARE_WARNINGS_TRIGGERED = new NotificationType("VMWARE_WARNINGS_TRIGGERED", false);
        public static readonly NotificationType WEB_SITE_ERROR = new NotificationType("WEB_SITE_ERROR", false);
        public static readonly NotificationType WINDOWS_UPDATES_AVAILABLE = new NotificationType("WINDOWS_UPDATES_AVAILABLE", false);
        public static readonly NotificationType WINDOWS_UPDATES_RESTART_REQUIRED = new NotificationType("WINDOWS_UPDATES_RESTART_REQUIRED", false);

        private readonly string nativeValue;
        private readonly bool allowRepeating;

        private NotificationType(string nativeValue, bool allowRepeating)
        {
            this.nativeValue = nativeValue;
            this.allowRepeating = allowRepeating;
            all.Add(this);
        }

        /// <summary>
        /// The value the server and the notification identifiers use.
        /// </summary>
        public string NativeValue
        {
            get { return nativeValue; }
        }

        public string Name
        {
            get { return nativeValue; }
        }

        public string Description
        {
            get { return nativeValue; }
        }

        /// <summary>
        /// False: after one successful send the identifier is blocked until the server lifts it.
        /// </summary>
        public bool AllowRepeating
        {
            get { return allowRepeating; }
        }

        /// <summary>
        /// The priority used where no setting gives one; the server re-ranks alerts itself.
        /// </summary>
        public NotificationPriority DefaultPriority
        {
            get { return NotificationPriority.NORMAL; }
        }

        /// <summary>
        /// The type whose value is the longest prefix of a value or identifier, so that
        /// "EVENT_LOG_WATCH_REPEATING;1" is EVENT_LOG_WATCH_REPEATING, not EVENT_LOG_WATCH.
        /// Null when no type matches.
        /// </summary>
        public static NotificationType Parse(string value)
        {
            if (value == null)
            {
                return null;
            }
            NotificationType found = null;
            foreach (NotificationType type in all)
            {
                if (value.StartsWith(type.nativeValue, StringComparison.Ordinal)
                    && (found == null || type.nativeValue.Length > found.nativeValue.Length))
                {
                    found = type;
                }
            }
            return found;
        }

        public override string ToString()
        {
            return nativeValue;
        }

        public override bool Equals(object obj)
        {
            NotificationType other = obj as NotificationType;
            return other != null && string.Equals(other.nativeValue, nativeValue, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            return StringComparer.Ordinal.GetHashCode(nativeValue);
        }

        public static bool operator ==(NotificationType left, NotificationType right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(NotificationType left, NotificationType right)
        {
            return !(left == right);
        }
    }
}
