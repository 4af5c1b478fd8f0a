using System;
using System.Runtime.Serialization;
using RalleZa.Types.Integrations.Virtualization;

namespace RalleZa.Types.Integrations.Virtualization.VMware
{
    [DataContract]
    public class GetEventsRequestData : ItemBasedData
    {
        [DataMember]
        public DateTime StartTime { get; set; }
    }
}
