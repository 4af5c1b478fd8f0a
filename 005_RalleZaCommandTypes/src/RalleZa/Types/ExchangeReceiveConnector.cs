using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeReceiveConnector
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
