using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class VMwareAlarm
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string EntityIdentifier { get; set; }

        [DataMember]
        public VMwareAlarmState State { get; set; }

        [DataMember]
        public bool Acknowledged { get; set; }
    }
}
