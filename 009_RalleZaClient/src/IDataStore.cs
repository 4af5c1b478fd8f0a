namespace RalleZa.Client
{
    /// <summary>
    /// ClientPlugin implements this by forwarding to host events. With nothing wired, sets are
    /// dropped and gets return null. Keys and values are not checked here.
    /// </summary>
    public interface IDataStore
    {
        /// <summary>
        /// Set value in the local data store.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        void SetValueForKey(string key, string value);

        /// <summary>
        /// Get value from the local data store.
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>Value.</returns>
        string GetValueForKey(string key);
    }
}
