using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HardwareDevice
    {
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public List<HardwareValue> Values { get; set; }
    }
}
