using System;

namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Container for the evidences regarding a CacheItem which has been removed from a Cache
    /// </summary>
    public class CacheEntryRemovedArgs
    {
        readonly Cache source;
        readonly CacheEntryRemovedReason reason;
        readonly CacheItem cacheItem;

        /// <summary>
        /// Initialize the object with the specified parameters
        /// </summary>
        /// <param name="source">Cache from where the item was remove</param>
        /// <param name="reason">Value indicating the reason of the removal</param>
        /// <param name="cacheItem">Item removed</param>
        public CacheEntryRemovedArgs(Cache source, CacheEntryRemovedReason reason, CacheItem cacheItem)
        {
            // Both arguments are required so handlers can always read Source and CacheItem without
            // null checks.
            if (source == null)
                throw new ArgumentNullException("source", "CacheEntryRemovedEvidences.CacheEntryRemovedEvidences, Cache parameter cannot be null");
            if (cacheItem == null)
                throw new ArgumentNullException("cacheItem", "CacheEntryRemovedEvidences.CacheEntryRemovedEvidences, CacheItem parameter cannot be null");
            
            this.source = source;
            // The reason is an enum value and is not validated.
            this.reason = reason;
            this.cacheItem = cacheItem;
        }

        /// <summary>
        /// Cache from where the item was remove
        /// </summary>
        public Cache Source { get { return this.source; } }

        /// <summary>
        /// Value indicating the reason of the removal
        /// </summary>
        public CacheEntryRemovedReason Reason { get { return this.reason; } }

        /// <summary>
        /// CacheItem removed
        /// </summary>
        public CacheItem CacheItem { get { return this.cacheItem; } }
    }
}
