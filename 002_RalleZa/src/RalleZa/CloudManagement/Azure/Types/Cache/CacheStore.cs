using System.Collections.Generic;

namespace RalleZa.CloudManagement.Azure.Types.Cache
{
    /// <summary>
    /// CacheStore - Manages a collection of caches
    /// </summary>
    internal class CacheStore
    {
        /// <summary>
        /// CacheStore constructor
        /// </summary>
        public CacheStore()
        {
            // Only the per-machine detail list is created here. The three single caches stay null
            // until assigned, so readers must check them for null first.
            VirtualMachineInstanceDetailsCacheList = new List<Cache<VirtualMachineInstanceDetails>>();
        }

        /// <summary>
        /// Cached overview
        /// </summary>
        public Cache<Overview> OverviewCache { get; set; }

        /// <summary>
        /// Cached virtual machines
        /// </summary>
        public Cache<VirtualMachineInstances> VirtualMachinesCache { get; set; }
        
        /// <summary>
        /// Cached subscription details
        /// </summary>
        public Cache<SubscriptionDetails> SubscriptionDetailsCache { get; set; }

        /// <summary>
        /// Cached virtual machine instance details
        /// </summary>
        public List<Cache<VirtualMachineInstanceDetails>> VirtualMachineInstanceDetailsCacheList { get; set; }
    }
}
