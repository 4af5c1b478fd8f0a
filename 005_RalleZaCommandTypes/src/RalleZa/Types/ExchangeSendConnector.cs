using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeSendConnector
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public bool Enabled { get; set; }
    }
}
