using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>The network interface samples, oldest first.</summary>
    [DataContract]
    public class NetworkHistory
    {
        [DataMember]
        public List<NetworkStatuses> Items { get; set; }
    }
}
