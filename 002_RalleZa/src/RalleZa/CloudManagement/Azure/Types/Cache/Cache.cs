namespace RalleZa.CloudManagement.Azure.Types.Cache
{
    /// <summary>
    /// Cache - Azure cached objects
    /// </summary>
    /// <typeparam name="T">Any object that can be cached with its expiration time</typeparam>
    internal class Cache<T> : State
    {
        /// <summary>
        /// Cache constructor
        /// </summary>
        /// <param name="item"></param>
        public Cache(T item)
        {
            // Default lifetime is 5 seconds. Setting Expiration to zero or less makes this cache
            // never expire.
            Expiration = 5; 
            Item = item;
            // The cache is stamped at construction, so a new cache counts as fresh for Expiration
            // seconds.
            UpdateTimeStamp();
        }

        /// <summary>
        /// Expiration used by <see cref="State"/> base class
        /// </summary>
        public long Expiration { get; set; }

        /// <summary>
        /// The cached item
        /// </summary>
        public T Item { get; set; }
         
        /// <summary>
        /// Time (in seconds) that this object will expire after its last update
        /// </summary>
        public override long ExpirationTimeInSeconds
        {
            get
            {
                // A changed Expiration applies at the next IsExpired call, measured from the
                // existing timestamp.
                return Expiration;
            }
        }

        /// <summary>
        /// Update the cache with the <paramref name="item"/> and update the time stamp.
        /// </summary>
        /// <param name="item"></param>
        public void Update(T item)
        {
            // Replacing the item restarts the expiry window.
            Item = item;
            UpdateTimeStamp();
        }
    }
}
