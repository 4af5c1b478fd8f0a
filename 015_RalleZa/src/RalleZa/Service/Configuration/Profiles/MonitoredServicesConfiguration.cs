using System.Collections.Generic;
using RalleZa.Types;
using RalleZa.Types.Profiles;

namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>
    /// One profile's stopped service alerts: the services it names, whether every automatically
    /// started service counts too, and how many minutes a service may stay stopped.
    /// </summary>
    public class MonitoredServicesConfiguration
    {
        public List<MonitoredService> Services { get; set; } = new List<MonitoredService>();

        public bool IncludeAutomaticallyStarted { get; set; }

        public int Minutes { get; set; }

        public NotificationPriority NotificationPriority { get; set; }

        public ProfileMetadata Metadata { get; set; }
    }
}
