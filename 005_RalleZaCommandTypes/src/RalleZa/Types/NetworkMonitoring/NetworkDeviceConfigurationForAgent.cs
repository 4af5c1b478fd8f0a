using System.Runtime.Serialization;

namespace RalleZa.Types.NetworkMonitoring
{
    [DataContract]
    public class NetworkDeviceConfigurationForAgent
    {
        [DataMember]
        public string Identifier { get; set; }
    }
}
