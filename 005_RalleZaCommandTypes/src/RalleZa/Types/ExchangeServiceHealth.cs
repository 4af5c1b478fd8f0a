using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeServiceHealth
    {
        [DataMember]
        public string Role { get; set; }

        [DataMember]
        public bool RequiredServicesRunning { get; set; }

        [DataMember]
        public List<string> ServicesNotRunning { get; set; }
    }
}
