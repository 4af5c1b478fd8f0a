using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AmazonAlarms
    {
        [DataMember]
        public List<AmazonAlarm> Alarms { get; set; }

        [DataMember]
        public AmazonRegion Region { get; set; }
    }
}
