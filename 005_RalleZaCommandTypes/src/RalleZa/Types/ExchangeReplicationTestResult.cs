using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeReplicationTestResult
    {
        [DataMember]
        public string Server { get; set; }

        [DataMember]
        public string Check { get; set; }

        [DataMember]
        public string Result { get; set; }

        [DataMember]
        public string Error { get; set; }
    }
}
