using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeServerTransportLimits
    {
        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public string MaxOutboundConnections { get; set; }

        [DataMember]
        public string MaxPerDomainOutboundConnections { get; set; }

        [DataMember]
        public string MaxConnectionRatePerMinute { get; set; }
    }
}
