using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
{
    [DataContract]
    public class SearchInventoryRequestData : ConnectorBasedData
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string SearchString { get; set; }
    }
}
