using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMailboxProtocols
    {
        [DataMember]
        public string Identity { get; set; }
    }
}
