using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeSendConnectors
    {
        [DataMember]
        public List<ExchangeSendConnector> SendConnectors { get; set; }
    }
}
