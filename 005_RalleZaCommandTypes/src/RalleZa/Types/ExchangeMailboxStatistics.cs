using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMailboxStatistics
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public string ItemCount { get; set; }

        [DataMember]
        public string LastLogonTime { get; set; }

        [DataMember]
        public string StorageLimitStatus { get; set; }
    }
}
