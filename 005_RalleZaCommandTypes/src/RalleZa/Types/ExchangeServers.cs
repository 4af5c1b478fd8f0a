using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeServers
    {
        [DataMember]
        public ExchangeServerVersion ConnectionServerVersion { get; set; }

        [DataMember]
        public List<ExchangeServer> Servers { get; set; }
    }
}
