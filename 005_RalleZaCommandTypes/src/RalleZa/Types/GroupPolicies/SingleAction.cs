using System.Runtime.Serialization;
using RalleZa.Types.Profiles;

namespace RalleZa.Types.GroupPolicies
{
    /// <summary>
    /// A service event policy that comes from a group policy.
    /// </summary>
    [DataContract]
    public class SingleAction : ServiceEventPolicy
    {
        public SingleAction(ServiceEventAction action, NotificationPriority priority, int minutes, ProfileMetadata metadata)
            : base(action, priority, minutes, metadata)
        {
        }
    }
}
