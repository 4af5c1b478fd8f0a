using ELLEDEX.Framework.Utils.Net;

namespace RalleZa.Service.Configuration.Integration.PagerDuty
{
    /// <summary>
    /// The incident service settings the manager saved, as the agent's incident notifier reads
    /// them (<see cref="RuntimeSettings.GetPagerdutyConfiguration"/>): the service's integration
    /// key, which priorities become incidents, and the proxy.
    /// </summary>
    public class PagerdutyConfiguration
    {
        public bool Enabled { get; set; }

        public string ServiceKey { get; set; }

        public bool ForwardCriticalPriority { get; set; }

        public bool ForwardElevatedPriority { get; set; }

        public bool ForwardNormalPriority { get; set; }

        public bool ForwardLowPriority { get; set; }

        public bool UseDefaultProxySettings { get; set; }

        public ProxySettings ProxySettings { get; set; }
    }
}
