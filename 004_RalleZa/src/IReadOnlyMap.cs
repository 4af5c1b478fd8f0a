/*
 * Read-only key-value map built on ICollectionView, with an indexer, key and value views, and key
 * lookups.
 */
using System.Collections.Generic;

public interface IReadOnlyMap<TKey, TValue> : ICollectionView<KeyValuePair<TKey, TValue>>
{
    TValue this[TKey key] { get; }

    ICollectionView<TKey> Keys();

    ICollectionView<TValue> Values();

    bool ContainsKey(TKey key);

    bool TryGetValue(TKey key, out TValue value);
}
