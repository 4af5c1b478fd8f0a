using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>One profile's alerts on available updates and pending update restarts.</summary>
    public class WindowsUpdatesConfiguration
    {
        /// <summary>Count only the optional updates, not the important ones.</summary>
        public bool IgnoreImportant { get; set; }

        public NotificationPriority? NotificationPriority { get; set; }

        public ProfileMetadata Metadata { get; set; }

        /// <summary>The profile's priority, or the given one when the profile set none.</summary>
        public NotificationPriority GetWindowsUpdatesNotificationPriority(NotificationPriority defaultPriority)
        {
            return NotificationPriority ?? defaultPriority;
        }
    }
}
