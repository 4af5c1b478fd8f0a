using System.Runtime.Serialization;
using RalleZa.Types.ProtobufGenerics;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkSettings
    {
        [DataMember]
        public NullableBoolean NotifyForNewDevices { get; set; }

        [DataMember]
        public NullableBoolean NotifyForDevicesNoLongerInNetwork { get; set; }

        [DataMember]
        public NullableInt32 NotifyForDevicesNoLongerInNetworkThreshold { get; set; }
    }
}
