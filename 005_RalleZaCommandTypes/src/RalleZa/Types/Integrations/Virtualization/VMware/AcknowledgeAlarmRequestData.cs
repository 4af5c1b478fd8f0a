using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
{
    [DataContract]
    public class AcknowledgeAlarmRequestData : ConnectorBasedData
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public string AlarmIdentifier { get; set; }
    }
}
