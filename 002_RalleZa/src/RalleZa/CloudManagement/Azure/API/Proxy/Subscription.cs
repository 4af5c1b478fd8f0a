using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy
{
    /// <summary>
    /// Azure Subscription object
    /// </summary>
    [DataContract(Name = "Subscription", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class Subscription
    {
        /// <summary>
        /// Subscription ID
        /// </summary>
        [DataMember(Name = "SubscriptionID", Order = 0)]
        public string ID { get; set; }

        /// <summary>
        /// Subscription friendly name
        /// </summary>
        [DataMember(Name = "SubscriptionName", Order = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Subscription status
        /// </summary>
        [DataMember(Name = "SubscriptionStatus", Order = 2)]
        public SubscriptionStatus Status { get; set; }

        /// <summary>
        /// Subscription account admin email
        /// </summary>
        [DataMember(Name = "AccountAdminLiveEmailId", Order = 3)]
        public string AccountAdminEmail { get; set; }

        /// <summary>
        /// Subscription service admin email
        /// </summary>
        [DataMember(Name = "ServiceAdminLiveEmailId", Order = 4)]
        public string ServiceAdminEmail { get; set; }

        /// <summary>
        /// Maximum core available
        /// </summary>
        [DataMember(Name = "MaxCoreCount", Order = 5)]
        public int MaxCoreCount { get; set; }

        /// <summary>
        /// Maximum storage accounts
        /// </summary>
        [DataMember(Name = "MaxStorageAccounts", Order = 6)]
        public int MaxStorageAccounts { get; set; }

        /// <summary>
        /// Maximum hosted services
        /// </summary>
        [DataMember(Name = "MaxHostedServices", Order = 7)]
        public int MaxHostedServices { get; set; }

        /// <summary>
        /// Current used core count
        /// </summary>
        [DataMember(Name = "CurrentCoreCount", Order = 8)]
        public int CurrentCoreCount { get; set; }

        /// <summary>
        /// Current used hosted services
        /// </summary>
        [DataMember(Name = "CurrentHostedServices", Order = 9)]
        public int CurrentHostedServices { get; set; }

        /// <summary>
        /// Current used storage accounts
        /// </summary>
        [DataMember(Name = "CurrentStorageAccounts", Order = 10)]
        public int CurrentStorageAccounts { get; set; }
    }
}
