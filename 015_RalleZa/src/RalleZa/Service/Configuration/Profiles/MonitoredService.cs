using RalleZa.Types.GroupPolicies;

namespace RalleZa.Service.Configuration.Profiles
{
    /// <summary>A service a profile watches, and what to do when it is not running.</summary>
    public class MonitoredService
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public ServiceEventAction NotStartedAction { get; set; }
    }
}
