using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class NetworkInterfacesData
    {
        [DataMember]
        public NetworkInterfaceAddress[] NetworkInterfaces { get; set; }
    }
}
