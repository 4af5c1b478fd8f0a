using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
{
    [DataContract]
    public class GetAlarmsRequestData : ItemBasedData
    {
        [DataMember]
        public string UniqueId { get; set; }

        [DataMember]
        public VMwareAlarmFilterType FilterType { get; set; }

        [DataMember]
        public string LastIdentifier { get; set; }
    }
}
