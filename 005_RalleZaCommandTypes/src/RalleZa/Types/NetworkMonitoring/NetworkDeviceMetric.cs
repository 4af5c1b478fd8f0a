using System;
using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkDeviceMetric<T>
    {
        [DataMember]
        public T Value { get; set; }

        [DataMember]
        public DateTime LastUpdate { get; set; }
    }
}
