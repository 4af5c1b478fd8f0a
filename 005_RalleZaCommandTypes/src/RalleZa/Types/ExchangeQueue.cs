using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeQueue
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public string MessageCount { get; set; }

        [DataMember]
        public string Status { get; set; }
    }
}
