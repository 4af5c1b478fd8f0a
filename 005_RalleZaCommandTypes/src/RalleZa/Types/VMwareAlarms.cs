using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareAlarms
    {
        [DataMember]
        public string Source { get; set; }

        [DataMember]
        public List<VMwareAlarm> Alarms { get; set; }
    }
}
