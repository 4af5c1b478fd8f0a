using System;
using System.Collections.Generic;
using System.Linq;

public static class EnumerableExtensions
{
    /// <summary>True for a null or empty sequence.</summary>
    public static bool IsNullOrEmpty<TItem>(this IEnumerable<TItem> items)
    {
        return items == null || !items.Any();
    }

    public static IEnumerable<TItem> DistinctByKeyName<TItem>(this IEnumerable<TItem> items, Func<TItem, string> property)
    {
        return items.Distinct(new KeySelectorComparer<TItem>(property));
    }

    public static IEnumerable<string> DistinctIgnoreCase(this IEnumerable<string> items)
    {
        return items.Distinct(StringComparer.InvariantCultureIgnoreCase);
    }

    public static IEnumerable<TItem[]> Batch<TItem>(this IEnumerable<TItem> source, int chunkSize)
    {
        // Each full chunk gets a new array after it is yielded, so chunks the caller already holds
        // are never overwritten. chunkSize must be positive. Because this is an iterator, errors
        // only appear once enumeration starts.
        var chunk = new TItem[chunkSize];
        var count = 0;

        foreach (var item in source)
        {
            chunk[count++] = item;
            if (count < chunkSize) continue;
            yield return chunk;
            count = 0;
            chunk = new TItem[chunkSize];
        }

        if (count == 0) yield break;
        // A trailing partial chunk is copied to an array of its exact length. For example, 7 items
        // with chunkSize 3 yield chunks of 3, 3 and 1.
        var last = new TItem[count];

        Array.Copy(chunk, last, count);

        yield return last;
    }

    public static HashSet<TKey> ToKeyHashSet<TItem, TKey>(this IEnumerable<TItem> source, Func<TItem, TKey> keySelector)
    {
        return new HashSet<TKey>(source.Select(keySelector));
    }

    /// <summary>
    /// Joins two sequences by key, using the supplied comparer or the default comparer when null is supplied.
    /// Each right item whose key first matches left items is paired with those left items;
    /// left items whose key was never matched are paired with the default right value.
    /// </summary>
    /// <returns>IEnumerable of TResult for being able to execute a selection.</returns>
    public static IEnumerable<TResult> FullOuterJoin<TLeft, TRight, TKey, TResult>
    (
        this IEnumerable<TLeft> left,
        IEnumerable<TRight> right,
        Func<TLeft, TKey> leftKeySelector,
        Func<TRight, TKey> rightKeySelector,
        Func<TLeft, TRight, TResult> resultSelector, IEqualityComparer<TKey> comparer)
    {
        // These checks run only when enumeration starts, not at the call, because the method is an
        // iterator.
        if (left == null) throw new ArgumentNullException("left");
        if (right == null) throw new ArgumentNullException("right");
        if (leftKeySelector == null) throw new ArgumentNullException("leftKeySelector");
        if (rightKeySelector == null) throw new ArgumentNullException("rightKeySelector");
        if (resultSelector == null) throw new ArgumentNullException("resultSelector");
        if (comparer == null) comparer = EqualityComparer<TKey>.Default;

        var leftLookup = left.ToLookup(leftKeySelector, comparer);
        var unmatchedKeys = new HashSet<TKey>(leftLookup.Select(l => l.Key), comparer);

        foreach (var rightItem in right)
        {
            var key = rightKeySelector(rightItem);
            // Remove succeeds only the first time a right key matches a left key. Later right
            // items with the same key, and right items whose key has no left match, are skipped.
            if (!unmatchedKeys.Remove(key)) continue;
            foreach (var leftItem in leftLookup[key])
            {
                yield return resultSelector(leftItem, rightItem);
            }
        }

        // Left items whose key no right item claimed are paired with default(TRight), which is
        // null for reference types.
        foreach (var leftItem in unmatchedKeys.SelectMany(k => leftLookup[k]))
        {
            yield return resultSelector(leftItem, default(TRight));
        }
    }

    /// <summary>
    /// Counts conditions inside an IEnumerable; Will count how often each condition is 'true' and returns an array of counters.
    /// </summary>
    /// <typeparam name="TSource">Type of input elements</typeparam>
    /// <param name="enumerable">IEnumerable to count in</param>
    /// <param name="conditions">Conditions to evaluate</param>
    /// <returns>Array of counters for each condition</returns>
    public static int[] CountMatchingPerPredicate<TSource>(this IEnumerable<TSource> enumerable, params Func<TSource, bool>[] conditions)
    {
        if (enumerable == null) throw new ArgumentNullException("enumerable");
        if (conditions == null) throw new ArgumentNullException("conditions");
        // Counts may overlap, because every condition is evaluated against every item with no
        // short-circuit. No conditions yields an empty array.
        int[] result = new int[conditions.Length];
        foreach (TSource item in enumerable)
        {
            for (int i = 0; i < conditions.Length; i++)
            {
                if (conditions[i](item))
                    result[i]++;
            }
        }
        return result;
    }

    public static IOrderedEnumerable<TItem> OrderByDirection<TItem, TKey>(this IEnumerable<TItem> source, RalleZa.Types.SortDirections? sortDirection, Func<TItem, TKey> keySelector, IComparer<TKey> comparer)
    {
        // A null direction, or any value other than Descending, sorts ascending.
        if (sortDirection == RalleZa.Types.SortDirections.Descending)
            return comparer != null ? source.OrderByDescending(keySelector, comparer) : source.OrderByDescending(keySelector);
        return comparer != null ? source.OrderBy(keySelector, comparer) : source.OrderBy(keySelector);
    }

    public static IEnumerable<TSource> DistinctByWithComparer<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
    {
        // A null comparer falls back to the default equality comparer. The first item for each key
        // is kept, in source order.
        HashSet<TKey> hashSet = new HashSet<TKey>(comparer);
        foreach (TSource item in source)
        {
            if (hashSet.Add(keySelector(item)))
                yield return item;
        }
    }

    /// <summary>
    /// Keys compare case-insensitively under the invariant culture, so "Abc" and "ABC" count as
    /// duplicates. A null key makes GetHashCode throw.
    /// </summary>
    private sealed class KeySelectorComparer<T> : EqualityComparer<T>
    {
        readonly Func<T, string> _getField;

        public KeySelectorComparer(Func<T, string> getField)
        {
            _getField = getField;
        }
        public override bool Equals(T x, T y)
        {
            return StringComparer.InvariantCultureIgnoreCase.Equals(_getField(x), _getField(y));
        }

        public override int GetHashCode(T obj)
        {
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(_getField(obj));
        }
    }
}
