using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>
    /// One profile's wish to be told of an event: the priority it chose (none takes the type's
    /// default) and the profile it comes from.
    /// </summary>
    public class NotificationConfiguration
    {
        public NotificationPriority? NotificationPriority { get; set; }

        public ProfileMetadata Metadata { get; set; }
    }
}
