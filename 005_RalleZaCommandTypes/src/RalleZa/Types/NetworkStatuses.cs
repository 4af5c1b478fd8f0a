using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class NetworkStatuses
    {
        [DataMember]
        public List<NetworkStatus> Interfaces { get; set; }
    }
}
