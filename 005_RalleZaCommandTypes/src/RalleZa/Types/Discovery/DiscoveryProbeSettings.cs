using System.Runtime.Serialization;

namespace RalleZa.Types.Discovery
{
    [DataContract]
    public class DiscoveryProbeSettings
    {
        [DataMember]
        public bool DisableAutomaticDiscoveryScan { get; set; }

        [DataMember]
        public bool DisableICMPListeners { get; set; }

        [DataMember]
        public bool DisableICMPDiscovery { get; set; }

        [DataMember]
        public bool EnableDiscoveryOnPublicNetworks { get; set; }

        [DataMember]
        public byte[] ActiveDirectoryDiscoverySettings { get; set; }

        [DataMember]
        public bool NotifyForNewDevices { get; set; }

        [DataMember]
        public bool NotifyForDevicesNoLongerInNetwork { get; set; }

        [DataMember]
        public int NotifyForDevicesNoLongerInNetworkThreshold { get; set; }
    }
}
