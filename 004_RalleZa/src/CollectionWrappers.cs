/*
 * Extension methods that expose a collection or dictionary through the ICollectionView and
 * IReadOnlyMap adapter interfaces.
 */
using System.Collections.Generic;

internal static class CollectionWrappers
{
    internal static ICollectionView<T> WrapCollection<T>(this ICollection<T> collection)
    {
        return new ReadOnlyCollectionAdapter<T>(collection);
    }

    internal static IReadOnlyMap<TKey, TValue> WrapDictionary<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
    {
        return new DictionaryAdapter<TKey, TValue>(dictionary);
    }
}
