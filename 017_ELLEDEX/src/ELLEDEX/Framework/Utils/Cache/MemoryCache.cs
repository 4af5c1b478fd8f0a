using System;
using System.Collections.Generic;
using System.Runtime.Caching;

namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Provide a Cache interface to a MemoryCache instance of the .NET framework
    /// </summary>
    public class MemoryCache : Cache
    {
        readonly System.Runtime.Caching.MemoryCache cache;
        readonly CacheStatistics statistics;

        /// <summary>
        /// Initialize the cache, using the provided name (to identify several intances)
        /// </summary>
        /// <param name="name"></param>
        /// <param name="cacheStatistics"></param>
        public MemoryCache(string name, CacheStatistics cacheStatistics = null)
        {
            statistics = cacheStatistics;

            // The name identifies this System.Runtime.Caching instance in its configuration and
            // counters. Each wrapper owns its own store and disposes it.
            this.cache = new System.Runtime.Caching.MemoryCache(name);
        }

        /// <summary>
        /// Verifies the presence in the cache of one item corresponding to the provided key
        /// </summary>
        /// <param name="key">Key linked to the item to check</param>
        /// <param name="localValidity"></param>
        /// <returns></returns>
        public override bool Contains(string key, TimeSpan? localValidity = null)
        {
            // localValidity is ignored by this implementation.
            bool result = this.cache.Contains(key);

            if (statistics != null)
                statistics.RecordCall();

            if (this.CanFireLog)
                this.FireLog("Contains on " + key + " returning " + (result ? "TRUE" : "FALSE"));

            return result;
        }

        /// <summary>
        /// Gets the object associated with the key, or null
        /// </summary>
        /// <param name="key">Key linked to the item to get</param>
        /// <param name="localValidity"></param>
        /// <param name="useStatistics"></param>
        /// <returns></returns>
        public override object Get(string key, TimeSpan? localValidity = null, bool useStatistics = true)
        {
            object result = this.cache.Get(key);

            if (statistics != null)
                statistics.RecordCall();

            if (useStatistics)
            {
                // A stored null can't be told apart from a missing key, and MemoryCache rejects
                // null values on Set anyway, so null always counts as a miss.
                if (result == null)
                {
                    if (this.statistics != null)
                        this.statistics.RecordMiss();
                }
                else
                {
                    if (this.statistics != null)
                        this.statistics.RecordHit();
                }
            }

            if (this.CanFireLog)
                this.FireLog("GET " + (useStatistics ? "(with stats)" : "") + "on " + key + ", returning " + (result == null ? "NULL" : "ok "));

            return result;
        }

        /// <summary>
        /// Adds or updates the value associated with and indentified by a key, using the provided validity
        /// </summary>
        /// <param name="cacheItem">Item to store in the cache</param>
        /// <param name="validity">Value, in TimeSpan, of validity of the item</param>
        /// <param name="localValidity"></param>
        /// <param name="locking"></param>
        public override void Set(CacheItem cacheItem, TimeSpan validity, TimeSpan? localValidity, bool locking = false)
        {
            if (cacheItem == null)
                throw new ArgumentNullException("cacheItem", "CacheItem.CacheItem: provided parameter cannot be null");

            // The regionName is passed through, but System.Runtime.Caching.MemoryCache throws
            // NotSupportedException for a non-null region.
            this.set(cacheItem.Key, cacheItem.Value, validity, cacheItem.RegionName);
        }

        /// <summary>
        /// Adds or updates the value associated with and indentified by a key, using the provided validity
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <param name="validity">Value, in TimeSpan, of validity of the item</param>
        /// <param name="localValidity"></param>
        /// <param name="locking"></param>
        public override void Set(string key, object value, TimeSpan validity, TimeSpan? localValidity, bool locking = false)
        {
            // The locking and localValidity parameters are ignored by both Set overloads.
            this.set(key, value, validity, null);
        }

        /// <summary>
        /// Evict the object from the cache, corresponding to the key
        /// </summary>
        /// <param name="key">Key of the item to evict</param>
        public override void Evict(string key)
        {
            this.cache.Remove(key);

            if (statistics != null)
                statistics.RecordCall();

            if (this.CanFireLog)
                this.FireLog("EVICT on " + key + " done");
        }

        /// <summary>
        /// Returns an object containing some statistics about the cache usage
        /// </summary>
        /// <returns></returns>
        public override CacheStatistics GetStatistics()
        {
            if (statistics == null)
                return null;

            // GetCount is taken fresh on every call. The same statistics object is returned each
            // time, not a snapshot.
            statistics.SetCount(this.cache.GetCount());

            return statistics;
        }

        /// <summary>
        /// Gets a list of properties of the instance
        /// </summary>
        /// <returns></returns>
        public override string[] GetPropertiesInfo()
        {
            List<string> list = new List<string>()
                {
                    "CacheMemoryLimit: " + this.cache.CacheMemoryLimit,
                    "DefaultCacheCapabilities: " + this.cache.DefaultCacheCapabilities,
                    "PhysicalMemoryLimit: " + this.cache.PhysicalMemoryLimit + "%",
                    "PollingInterval: " + this.cache.PollingInterval
                };

            return list.ToArray();
        }

        /// <summary>
        /// Checks if the Cache is distributed
        /// </summary>
        /// <returns></returns>
        public override bool IsDistributed()
        {
            return false;
        }

        /// <summary>
        /// Checks if the Item identified by the Key, is locked or not
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override bool IsLocked(string key)
        {
            return false;
        }

        /// <summary>
        /// Check if the Cache has to dispose it or not
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the inner cache is released. The statistics object and its timer are owned
                // by the caller.
                this.cache.Dispose();
            }
        }

        #region Privates

        /// <summary>
        /// Adds or updates the value associated with and indentified by a key, using the provided validity
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <param name="validity">Value, in TimeSpan, of validity of the item</param>
        /// <param name="regionName">Name of the Cache Region</param>
        void set(string key, object value, TimeSpan validity, string regionName)
        {
            // Set replaces any existing entry under the key. The old entry's removal callback then
            // fires with reason Removed, if one was attached.
            this.cache.Set(key, value, this.createCacheItemPolicy(validity), regionName);

            if (statistics != null)
                statistics.RecordCall();

            if (this.CanFireLog)
                this.FireLog("SET of " + value + " in " + key + " done" + (!string.IsNullOrWhiteSpace(regionName) ? (" in region " + regionName + " done") : ""));
        }

        CacheItemPolicy createCacheItemPolicy(TimeSpan timeSpan)
        {
            CacheItemPolicy policy = new CacheItemPolicy();

            // Zero validity means keep forever and never evict under memory pressure. Any other
            // value is an absolute expiry counted from now, so 90 seconds expires 90 seconds after
            // the Set, with no sliding.
            if (timeSpan.Equals(TimeSpan.Zero))
            {
                policy.Priority = CacheItemPriority.NotRemovable;
                policy.AbsoluteExpiration = ObjectCache.InfiniteAbsoluteExpiration;
            }
            else
            {
                policy.Priority = CacheItemPriority.Default;
                policy.AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(timeSpan.TotalSeconds);
            }

            if (this.CanFireCacheEntryRemoved)
                policy.RemovedCallback += cacheItemRemove;

            return policy;
        }

        void cacheItemRemove(CacheEntryRemovedArguments evidence)
        {
            if (evidence == null || !this.CanFireCacheEntryRemoved)
                return;

            CacheEntryRemovedReason removedReason;

            // The framework reason is mapped to the local enum by name. A name with no local match
            // drops the event.
            if (!Enum.TryParse<CacheEntryRemovedReason>(evidence.RemovedReason.ToString(), out removedReason))
                return;

            this.FireCacheEntryRemoved(new CacheEntryRemovedArgs(this, removedReason, new CacheItem(evidence.CacheItem)));
        }

        #endregion
    }
}
