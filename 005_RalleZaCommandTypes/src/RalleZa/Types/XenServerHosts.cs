using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerHosts
    {
        [DataMember]
        public List<XenServerHost> Hosts { get; set; }
    }
}
