/*
 * Extension methods that wrap an ICollection or IDictionary in CollectionWrapper or
 * DictionaryWrapper and return it through the IWrappedCollection or IKeyedCollection interface.
 */
using System.Collections.Generic;

internal static class CollectionExtensions
{
    internal static IWrappedCollection<T> ToCollectionWrapper<T>(this ICollection<T> source)
    {
        return new CollectionWrapper<T>(source);
    }

    internal static IKeyedCollection<TKey, TValue> ToDictionaryWrapper<TKey, TValue>(this IDictionary<TKey, TValue> source)
    {
        return new DictionaryWrapper<TKey, TValue>(source);
    }
}
