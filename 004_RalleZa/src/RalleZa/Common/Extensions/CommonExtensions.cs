using System;
using System.Collections.Generic;
using System.Linq;
using ELLEDEX.Framework.Utils;

namespace RalleZa.Common.Extensions
{
    /// <summary>
    /// Small helpers the agent's monitors use on dictionaries, strings and times.
    /// </summary>
    public static class CommonExtensions
    {
        /// <summary>
        /// The value of the key, or the default of the value type when the key is absent.
        /// </summary>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : default(TValue);
        }

        /// <summary>
        /// The first item of each key, in the order of the source.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return DistinctBy(source, keySelector, null);
        }

        /// <summary>
        /// The first item of each key, keys compared by the comparer (the default one when null).
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector, IEqualityComparer<TKey> comparer)
        {
            var seen = new HashSet<TKey>(comparer);
            foreach (T item in source)
            {
                if (seen.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// The set of the items' keys.
        /// </summary>
        public static HashSet<TKey> ToHashSet<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            return new HashSet<TKey>(source.Select(keySelector));
        }

        /// <summary>
        /// The items in arrays of at most size items, in order; the last may be shorter.
        /// </summary>
        public static IEnumerable<T[]> Chunk<T>(this IEnumerable<T> source, int size)
        {
            var chunk = new List<T>(size);
            foreach (T item in source)
            {
                chunk.Add(item);
                if (chunk.Count == size)
                {
                    yield return chunk.ToArray();
                    chunk.Clear();
                }
            }

            if (chunk.Count > 0)
            {
                yield return chunk.ToArray();
            }
        }

        /// <summary>
        /// Ordinal comparison in which null equals only null.
        /// </summary>
        public static bool SafeEquals(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.Ordinal);
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixEpoch(this DateTime time)
        {
            return UnixTimestamp.FromDateTime(time).Timestamp;
        }
    }
}
