namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Incapsulates an item (an Object) to cache
    /// </summary>
    public class CacheItem
    {
        /// <summary>
        /// Fields are mutable through the public setters, so an item can change after it has been
        /// handed to a cache.
        /// </summary>
        string key;
        object value;
        string regionName;

        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="key"></param>
        public CacheItem(string key)
        {
            this.Key = key;
        }
        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public CacheItem(string key, object value) : this(key)
        {
            this.Value = value;
        }
        /// <summary>
        /// Constructors
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <param name="regionName"></param>
        public CacheItem(string key, object value, string regionName) : this(key, value)
        {
            this.RegionName = regionName;
        }

        internal CacheItem(System.Runtime.Caching.CacheItem cacheItem)
        {
            // This constructor copies key, value and region from a System.Runtime.Caching item. It
            // is used to wrap entries reported by the removal callback.
            if (cacheItem == null)
                throw new System.ArgumentNullException("cacheItem", "CacheItem.CacheItem: provided parameter cannot be null");

            this.Key = cacheItem.Key;
            this.Value = cacheItem.Value;
            this.RegionName = cacheItem.RegionName;
        }

        /// <summary>
        /// Key linked to the object
        /// </summary>
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }
        /// <summary>
        /// Object itself
        /// </summary>
        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
        /// <summary>
        /// String indicating one region into the cache in which storing the item. Each cache could insert at most one item
        /// in the same region. The same item could be inserted in two or more different regions
        /// </summary>
        public string RegionName
        {
            get { return this.regionName; }
            set { this.regionName = value; }
        }
    }
}
