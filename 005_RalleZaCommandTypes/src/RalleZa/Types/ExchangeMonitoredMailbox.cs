using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMonitoredMailbox
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public NotificationPriority NotificationPriority { get; set; }

        [DataMember]
        public decimal SizeThreshold { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }
    }
}
