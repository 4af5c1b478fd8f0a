using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HardwareParameter
    {
        [DataMember]
        public ValueComparator Comparator { get; set; }

        [DataMember]
        public string DeviceIdentifier { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        [DataMember]
        public int Value { get; set; }

        [DataMember]
        public string ValueIdentifier { get; set; }
    }
}
