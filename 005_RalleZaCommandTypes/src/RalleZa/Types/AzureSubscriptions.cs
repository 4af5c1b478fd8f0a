using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AzureSubscriptions
    {
        [DataMember]
        public List<AzureSubscription> Subscriptions { get; set; }
    }
}
