using System;
using System.Runtime.Serialization;

namespace RalleZa.CloudManagement.Azure.API.Proxy.VM
{
    /// <summary>
    /// Upgrade status for a deployment
    /// </summary>
    [DataContract(Name = "UpgradeStatus", Namespace = Namespaces.WINDOWS_AZURE)]
    internal class UpgradeStatus
    {
        /// <summary>
        /// Upgrade type for the domain
        /// </summary>
        [DataMember(Name = "UpgradeType", Order = 0)]
        public UpgradeType Type { get; set; }

        /// <summary>
        /// Current domain state
        /// </summary>
        [DataMember(Name = "CurrentUpgradeDomainState", Order = 1)]
        public UpgradeDomainState CurrentUpgradeDomainState { get; set; }

        /// <summary>
        /// The current upgrade domain being applied to the deployment
        /// </summary>
        [DataMember(Name = "CurrentUpgradeDomain", Order = 2)]
        public String CurrentUpgradeDomain { get; set; }
    }
}
