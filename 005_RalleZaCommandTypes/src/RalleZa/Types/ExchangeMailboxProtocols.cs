using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMailboxProtocols
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public bool OWAEnabled { get; set; }

        [DataMember]
        public bool ActiveSyncEnabled { get; set; }

        [DataMember]
        public bool POPEnabled { get; set; }

        [DataMember]
        public bool IMAPEnabled { get; set; }

        [DataMember]
        public bool MAPIEnabled { get; set; }
    }
}
