using System;

namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Implement a dummy cache with virtual operations. Could be used for testing purposes or in environments where could be
    /// server side cache (Singleton, for example) or for disabling the cache at all.
    /// </summary>
    public class DummyCache : Cache
    {
        /// <summary>
        /// Check if the Cache is distributed
        /// </summary>
        /// <returns></returns>
        public override bool IsDistributed()
        {
            return false;
        }

        #region Cache Overrides

        /// <summary>
        /// Cheecks if the cache contains a key. It doesn't really check it, it always return false
        /// </summary>
        /// <param name="key">Key of the object</param>
        /// <param name="localValidity"></param>
        /// <returns></returns>
        public override bool Contains(string key, TimeSpan? localValidity = null)
        {
            return false;
        }

        /// <summary>
        /// Gets a key from the cache. No chacing enabled, it always return null
        /// </summary>
        /// <param name="key">Key of the item</param>
        /// <param name="localValidity"></param>
        /// <param name="useStatistics"></param>
        /// <returns></returns>
        public override object Get(string key, TimeSpan? localValidity = null, bool useStatistics = true)
        {
            return null;
        }

        /// <summary>
        /// Doesn't set nothing at all
        /// </summary>
        /// <param name="cacheItem"></param>
        /// <param name="validity"></param>
        /// <param name="localValidity"></param>
        /// <param name="locking"></param>
        public override void Set(CacheItem cacheItem, TimeSpan validity, TimeSpan? localValidity, bool locking = false)
        {
        }

        /// <summary>
        /// Doesn't set nothing at all
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="validity"></param>
        /// <param name="localValidity"></param>
        /// <param name="locking"></param>
        public override void Set(string key, object value, TimeSpan validity, TimeSpan? localValidity, bool locking = false)
        {
        }

        /// <summary>
        /// Evict nothing
        /// </summary>
        /// <param name="key">Key of the item to evict</param>
        public override void Evict(string key)
        {
        }

        /// <summary>
        /// Nothing locked, always false
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override bool IsLocked(string key)
        {
            return false;
        }

        /// <summary>
        /// Returns a dummy statistics value
        /// </summary>
        /// <returns></returns>
        public override CacheStatistics GetStatistics()
        {
            // A new instance on every call, with no sampling timer, so its counters are always
            // zero.
            return new CacheStatistics("Dummy Cache Statistics", false);
        }

        /// <summary>
        /// Gets a list of properties of a dummy instance
        /// </summary>
        /// <returns></returns>
        public override string[] GetPropertiesInfo()
        {
            // This returns an empty array, never null, so callers can iterate the result directly.
            return new string[0];
        }

        #endregion
    }
}
