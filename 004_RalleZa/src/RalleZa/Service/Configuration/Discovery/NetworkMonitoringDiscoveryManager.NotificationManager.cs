using RalleZa.Service.Configuration.Communication;
using RalleZa.Service.Configuration.Networking;

namespace RalleZa.Service.Configuration.Discovery
{
    /// <summary>The manager sending its notifications through the agent's notification manager.</summary>
    public sealed partial class NetworkMonitoringDiscoveryManager
    {
        public NetworkMonitoringDiscoveryManager(INotificationManager notificationManager, ModuleDownloader moduleDownloader, NetworksOrchestrator networksOrchestrator, IDiscoveredBcdrDeviceManager bcdrDeviceManager)
            : this(notification => notificationManager.AddNotification(notification, false), moduleDownloader, networksOrchestrator, bcdrDeviceManager)
        {
        }
    }
}
