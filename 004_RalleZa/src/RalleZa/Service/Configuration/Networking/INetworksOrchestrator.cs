using System.Collections.Generic;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Networking
{
    public interface INetworksOrchestrator
    {
        /// <param name="reload">Load the networks from the server first.</param>
        IList<NetworkSettings> GetNetworksSettings(bool reload);
    }
}
