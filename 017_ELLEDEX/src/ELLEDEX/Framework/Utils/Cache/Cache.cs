using System;

namespace ELLEDEX.Framework.Utils.Cache
{
    /// <summary>
    /// Defines the methods that must implement all Cache
    /// </summary>
    public abstract class Cache : IDisposable
    {
        /// <summary>
        /// Fired when there is some event in the Cache
        /// </summary>
        public event Action<LogEventArgs> Log;

        /// <summary>
        /// Fired when a CacheItem is evicted from the Cache
        /// </summary>
        public event Action<CacheEntryRemovedArgs> CacheEntryRemoved;

        /// <summary>
        /// Checks if the cache is distributed
        /// </summary>
        /// <returns></returns>
        public abstract bool IsDistributed();

        /// <summary>
        /// Verifies the presence in the cache of one item corresponding to the provided key
        /// </summary>
        /// <param name="key">Key linked to the item to check</param>
        /// <param name="localValidity"></param>
        /// <returns></returns>
        public abstract bool Contains(string key, TimeSpan? localValidity = null);

        /// <summary>
        /// Gets the object associated with the key, or null
        /// </summary>
        /// <param name="key">Key linked to the item to get</param>
        /// <param name="localValidity"></param>
        /// <param name="useStatistics"></param>
        /// <returns></returns>
        public abstract object Get(string key, TimeSpan? localValidity = null, bool useStatistics = true);

        /// <summary>
        /// Adds or updates the value associated with and indentified by a key, using the provided validity
        /// </summary>
        /// <param name="cacheItem">Item to insert in the cache</param>
        /// <param name="validity">Value, in TimeSpan, of validity of the item</param>
        /// <param name="localValidity"></param>
        /// <param name="locking"></param>
        public abstract void Set(CacheItem cacheItem, TimeSpan validity, TimeSpan? localValidity, bool locking = false);

        /// <summary>
        /// Adds or updates the value associated with and indentified by a key, using the provided validity
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        /// <param name="validity">Value, in TimeSpan, of validity of the item</param>
        /// <param name="localValidity"></param>
        /// <param name="locking"></param>
        public abstract void Set(string key, object value, TimeSpan validity, TimeSpan? localValidity, bool locking = false);

        /// <summary>
        /// Removes the item from the cache corresponding to the provided key
        /// </summary>
        /// <param name="key">Key corresponding to the item to remove. If the value corresponding to the specified key does not exist in the Cache, this method does nothing</param>
        public abstract void Evict(string key);

        /// <summary>
        /// Indicates if the item associated to the provided key is locked for some operation
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public abstract bool IsLocked(string key);

        /// <summary>
        /// Gets the statistics of the Cache
        /// </summary>
        /// <returns></returns>
        public abstract CacheStatistics GetStatistics();

        /// <summary>
        /// Gets the list of all properties defined on the cache, in the format PROPERTY: VALUE
        /// </summary>
        /// <returns></returns>
        public abstract string[] GetPropertiesInfo();

        #region Protected help methods

        /// <summary>
        /// Checks if the event is subscribed
        /// </summary>
        protected bool CanFireLog
        {
            // The event field is null when no handler is attached. Subclasses check this first so
            // they can skip building log strings nobody will read.
            get { return this.Log != null; }
        }
        /// <summary>
        /// Fires the event with the given arguments
        /// </summary>
        /// <param name="args"></param>
        protected virtual void FireLog(LogEventArgs args)
        {
            if (this.Log != null)
            {
                // The handler is read twice, once in the check and once in the call, so a handler
                // removed on another thread in between can make this call throw.
                this.Log(args);
            }
        }

        /// <summary>
        /// Checks if the event is subscribed
        /// </summary>
        protected bool CanFireCacheEntryRemoved
        {
            // RemovedCallback is only wired into a policy when this is true at Set time. Handlers
            // attached later miss items that were already stored.
            get { return this.CacheEntryRemoved != null; }
        }
        /// <summary>
        /// Fires the event with the given arguments
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void FireCacheEntryRemoved(CacheEntryRemovedArgs obj)
        {
            if (this.CacheEntryRemoved != null)
            {
                this.CacheEntryRemoved(obj);
            }
        }

        #endregion

        #region IDisposable Region

        /// <summary>
        /// Standard implementation of the Dispose method of the IDisposable interface
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // There is no finalizer here, so this call only matters for subclasses that add one.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Provide a specific implementation of the dispose pattern
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) { }

        #endregion
    }
}
