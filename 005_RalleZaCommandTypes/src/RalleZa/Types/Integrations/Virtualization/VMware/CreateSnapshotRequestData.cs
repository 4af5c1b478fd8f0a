using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
{
    [DataContract]
    public class CreateSnapshotRequestData : ItemBasedData
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }
    }
}
