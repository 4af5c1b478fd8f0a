using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeReceiveConnectors
    {
        [DataMember]
        public List<ExchangeReceiveConnector> ReceiveConnectors { get; set; }

        [DataMember]
        public string Server { get; set; }
    }
}
