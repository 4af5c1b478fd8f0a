using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkMonitoringProbeStatusDetails
    {
    }
}
