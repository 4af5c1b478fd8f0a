using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerVMs
    {
        [DataMember]
        public string HostId { get; set; }

        [DataMember]
        public List<XenServerVM> VirtualMachines { get; set; }
    }
}
