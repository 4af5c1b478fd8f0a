using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeServerHealth
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public List<ExchangeServiceHealth> ServicesHealth { get; set; }
    }
}
