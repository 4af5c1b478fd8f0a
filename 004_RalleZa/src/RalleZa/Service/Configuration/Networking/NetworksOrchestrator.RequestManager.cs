using System.Collections.Generic;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Networking
{
    /// <summary>The orchestrator asking the server for its networks through the request manager.</summary>
    public sealed partial class NetworksOrchestrator
    {
        partial void LoadNetworksFromServer(ref ICollection<NetworkDetailsForAgent> loaded)
        {
            if (loaded == null && configuration.GetRequestManager != null)
            {
                loaded = configuration.GetRequestManager().GetNetworksByProbe();
            }
        }
    }
}
