using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class Counter
    {
        [DataMember]
        public string CategoryName { get; set; }

        [DataMember]
        public bool HasHistory { get; set; }

        [DataMember]
        public string InstanceName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public float Value { get; set; }
    }
}
