using System.Runtime.Serialization;

namespace RalleZa.Types
{
    /// <summary>
    /// Subscription identity and quotas; each Max value is a limit and the matching Current value is how much of it is in use.
    /// </summary>
    [DataContract]
    public class AzureSubscriptionDetails
    {
        [DataMember]
        public string SubscriptionId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string AccountAdminEmail { get; set; }

        [DataMember]
        public string ServiceAdminEmail { get; set; }

        [DataMember]
        public int MaxCoreCount { get; set; }

        [DataMember]
        public int CurrentCoreCount { get; set; }

        [DataMember]
        public int MaxStorageAccounts { get; set; }

        [DataMember]
        public int CurrentStorageAccounts { get; set; }

        [DataMember]
        public int MaxHostedServices { get; set; }

        [DataMember]
        public int CurrentHostedServices { get; set; }
    }
}
