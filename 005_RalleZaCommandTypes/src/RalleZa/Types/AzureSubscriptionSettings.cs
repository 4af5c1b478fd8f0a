using System.Runtime.Serialization;

namespace RalleZa.Types
{
    [DataContract]
    public class AzureSubscriptionSettings
    {
        [DataMember]
        public byte[] Certificate { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string SubscriptionId { get; set; }
    }
}
