using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VirtualMachineReplicationStatuses
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public List<VirtualMachineReplicationStatus> Statuses { get; set; }
    }
}
