using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HardwareValue
    {
        [DataMember]
        public int FloatValue { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public HardwareValueType Type { get; set; }
    }
}
