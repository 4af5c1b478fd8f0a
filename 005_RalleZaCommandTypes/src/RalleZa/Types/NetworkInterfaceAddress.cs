using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class NetworkInterfaceAddress
    {
        [DataMember]
        public string[] IpV4Addresses { get; set; }

        [DataMember]
        public string[] IpV6Addresses { get; set; }

        [DataMember]
        public string MacAddress { get; set; }
    }
}
