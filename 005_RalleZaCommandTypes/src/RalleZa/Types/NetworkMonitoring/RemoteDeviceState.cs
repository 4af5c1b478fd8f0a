using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class RemoteDeviceState
    {
        [DataMember]
        public NetworkDeviceMetric<bool> IsOnline { get; set; }
    }
}
