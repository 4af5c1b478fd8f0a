using System.Threading;
using RalleZa.Types.NetworkMonitoring;

namespace RalleZa.Service.Configuration.Networking
{
    /// <summary>A device the probe monitors for the server and registers in its name.</summary>
    public abstract class RemoteDeviceBase
    {
        /// <summary>Null while the state is not known.</summary>
        public abstract bool? IsOnline { get; }

        public abstract NetworkDeviceInformation GetInformation();

        /// <summary>Refreshes the state; the orchestrator calls it for each device in turn.</summary>
        public abstract void UpdateState(CancellationToken token);
    }
}
