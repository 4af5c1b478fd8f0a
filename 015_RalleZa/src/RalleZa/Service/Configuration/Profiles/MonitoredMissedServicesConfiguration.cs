using System.Collections.Generic;
using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>One profile's services to report when they are no longer installed.</summary>
    public class MonitoredMissedServicesConfiguration
    {
        public List<MonitoredService> Services { get; set; } = new List<MonitoredService>();

        public NotificationPriority NotificationPriority { get; set; }

        public ProfileMetadata Metadata { get; set; }
    }
}
