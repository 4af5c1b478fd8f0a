using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMailboxMAPIConnectivity
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public string Result { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
