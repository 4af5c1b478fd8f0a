using System.Runtime.Serialization;
using RalleZa.Types.GroupPolicies;
using RalleZa.Types.Profiles;

namespace RalleZa.Types
{
    /// <summary>
    /// What the agent does when a monitored service stops or fails to start: the action, the
    /// priority of the notification it sends, the minutes it waits (<see cref="Ordinal"/>, by which
    /// actions are ordered), and the profile the setting comes from.
    /// </summary>
    [DataContract]
    public class ServiceEventPolicy
    {
        public ServiceEventPolicy(ServiceEventAction action, NotificationPriority priority, int minutes, ProfileMetadata metadata)
        {
            Action = action;
            Priority = priority;
            Ordinal = minutes;
            Metadata = metadata;
        }

        [DataMember]
        public ServiceEventAction Action { get; set; }

        [DataMember]
        public NotificationPriority Priority { get; set; }

        [DataMember]
        public int Ordinal { get; set; }

        [DataMember]
        public ProfileMetadata Metadata { get; set; }
    }
}
