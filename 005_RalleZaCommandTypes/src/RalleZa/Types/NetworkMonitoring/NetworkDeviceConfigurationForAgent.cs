using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkDeviceConfigurationForAgent
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        /// <summary>The device's MAC address; the probe follows the device to a new address by it.</summary>
        [DataMember]
        public string MACAddress { get; set; }
    }
}
