using RalleZa.Service.Configuration.Profiles;
using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration
{
    /// <summary>
    /// Makes the notifications of the monitoring profiles. A notification's identifier carries its
    /// profile, so the same alert of two profiles is filtered and blocked apart; the computer's own
    /// settings (profile 0) keep the plain identifier.
    /// </summary>
    internal static class NotificationsHelpers
    {
        /// <summary>The identifier under the profile, e.g. "LOW_MEMORY" in profile 7 gives "LOW_MEMORY_7".</summary>
        public static string CreateNotificationIdentifier(string identifier, int profileId)
        {
            return profileId == 0 ? identifier : identifier + "_" + profileId;
        }

        public static Notification CreateNotification(NotificationType type, NotificationConfiguration configuration)
        {
            return CreateNotification(type, null, configuration.NotificationPriority, configuration.Metadata);
        }

        public static Notification CreateNotification(NotificationType type, string identifier, NotificationConfiguration configuration)
        {
            return CreateNotification(type, identifier, configuration.NotificationPriority, configuration.Metadata);
        }

        public static Notification CreateNotification(NotificationType type, NotificationPriority? priority, ProfileMetadata metadata)
        {
            return CreateNotification(type, null, priority, metadata);
        }

        /// <summary>
        /// Without an identifier the type's value stands for it; without a priority the type's
        /// default applies.
        /// </summary>
        public static Notification CreateNotification(NotificationType type, string identifier, NotificationPriority? priority, ProfileMetadata metadata)
        {
            return CreateNotification(type, identifier, priority, metadata, null);
        }

        /// <summary>profileId, when given, stands for the metadata's profile.</summary>
        public static Notification CreateNotification(NotificationType type, string identifier, NotificationPriority? priority, ProfileMetadata metadata, int? profileId)
        {
            string baseIdentifier = string.IsNullOrEmpty(identifier) ? type.NativeValue : identifier;
            return new Notification(type, CreateNotificationIdentifier(baseIdentifier, profileId ?? metadata?.ProfileId ?? 0), priority);
        }
    }
}
