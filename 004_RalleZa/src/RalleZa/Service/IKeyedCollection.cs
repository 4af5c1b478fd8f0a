/*
 * Read-only keyed collection with an indexer, key and value views, and lookups.
 */
namespace RalleZa.Service
{
    using System.Collections;
    using System.Collections.Generic;

    public interface IKeyedCollection<T, Y> : IWrappedCollection<KeyValuePair<T, Y>>, IEnumerable<KeyValuePair<T, Y>>, IEnumerable
    {
        /// <summary>
        /// IndexerName sets the compiled indexer property name to otc instead of Item, so
        /// reflection or other languages must use otc.
        /// </summary>
        [global::System.Runtime.CompilerServices.IndexerName("otc")]
        Y this[T column] { get; }

        IWrappedCollection<T> GetKeys();

        IWrappedCollection<Y> GetValues();

        bool ContainsKey(T key);

        /// <summary>
        /// A miss is reported through the returned boolean, not by throwing.
        /// </summary>
        bool TryGetValue(T key, out Y value);
    }
}
