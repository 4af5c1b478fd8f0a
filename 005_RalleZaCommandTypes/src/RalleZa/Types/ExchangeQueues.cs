using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeQueues
    {
        [DataMember]
        public List<ExchangeQueue> Queues { get; set; }
    }
}
