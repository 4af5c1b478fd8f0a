/*
 * Extension method that copies any sequence into a HashSet, dropping duplicates by default
 * equality.
 */
using System.Collections.Generic;

public static class CollectionExtensions
{
    public static HashSet<TItem> ToUniqueSet<TItem>(this IEnumerable<TItem> me) { return new HashSet<TItem>(me); }
}
