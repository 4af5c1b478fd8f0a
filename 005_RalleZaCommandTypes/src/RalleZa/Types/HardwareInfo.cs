using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class HardwareInfo
    {
        [DataMember]
        public List<HardwareDevice> HardwareDevices { get; set; }
    }
}
