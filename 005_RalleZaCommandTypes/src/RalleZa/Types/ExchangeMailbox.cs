using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMailbox
    {
        [DataMember]
        public string Identity { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string UserPrincipalName { get; set; }

        [DataMember]
        public string Database { get; set; }

        [DataMember]
        public bool HiddenFromAddressListsEnabled { get; set; }
    }
}
