using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class XenServerVMSnapshots
    {
        [DataMember]
        public List<XenServerVMSnapshot> Snapshots { get; set; }

        [DataMember]
        public string VMId { get; set; }
    }
}
