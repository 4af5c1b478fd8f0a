using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
{
    [DataContract]
    public class SnapshotData : ItemBasedData
    {
        [DataMember]
        public string SnapshotId { get; set; }
    }
}
