using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// A configured subscription.
    /// </summary>
    [DataContract]
    public class AzureSubscription
    {
        [DataMember]
        public string SubscriptionId { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
