using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>
    /// One profile's free space limit for the system disk, or for every other disk: a percentage
    /// (1 to 99) or a size in GB.
    /// </summary>
    public class LowStorageConfiguration
    {
        public decimal LowStorageSpaceSystem { get; set; }

        public bool LowStorageSpaceSystemPercentage { get; set; }

        public NotificationPriority? PrioritySendNotificationOnLowStorageSpaceSystem { get; set; }

        public ProfileMetadata Metadata { get; set; }
    }
}
