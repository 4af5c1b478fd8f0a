using System;
using System.Collections.Generic;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Networking
{
    /// <summary>The orchestrator's ties to the request manager and to the notification managers.</summary>
    public sealed partial class NetworksOrchestrator
    {
        partial void LoadNetworksFromServer(ref ICollection<NetworkDetailsForAgent> loaded)
        {
            if (loaded == null && configuration.GetRequestManager != null)
            {
                loaded = configuration.GetRequestManager().GetNetworksByProbe();
            }
        }

        public sealed partial class NetworkOrchestratorConfiguration
        {
            public Func<IRequestManager> GetRequestManager { get; set; }

            /// <summary>Creates a notification manager that sends in the name of the device with this identifier.</summary>
            public Func<string, INotificationManager> ConstructNotificationManagerForDeviceIdentifier { get; set; }
        }
    }
}
