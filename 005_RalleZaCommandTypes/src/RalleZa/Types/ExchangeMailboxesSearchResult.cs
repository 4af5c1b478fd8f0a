using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class ExchangeMailboxesSearchResult
    {
        [DataMember]
        public List<ExchangeMailbox> Mailboxes { get; set; }

        [DataMember]
        public string SearchIdentifier { get; set; }

        [DataMember]
        public string SearchString { get; set; }
    }
}
