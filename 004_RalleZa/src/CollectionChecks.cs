/*
 * Null-checking helpers for lists and arrays. Each throws ArgumentNullException on a null
 * argument. Otherwise it reports whether the collection has items or returns its first element,
 * falling back to default(T) when it is empty.
 */
using System;
using System.Collections.Generic;

internal static class CollectionChecks
{
    internal static bool ListHasItems<T>(List<T> list)
    {
        if (list == null)
        {
            throw new ArgumentNullException();
        }

        return list.Count != 0;
    }

    internal static bool ArrayHasItems<T>(T[] array)
    {
        if (array == null)
        {
            throw new ArgumentNullException();
        }

        return array.Length != 0;
    }

    internal static T ArrayFirstOrDefault<T>(T[] array)
    {
        if (array == null)
        {
            throw new ArgumentNullException();
        }

        // For an empty int array this gives 0, and for reference types null, so an empty array
        // looks the same as one whose first element is the default.
        return array.Length == 0 ? default(T) : array[0];
    }

    internal static T ListFirstOrDefault<T>(List<T> list)
    {
        if (list == null)
        {
            throw new ArgumentNullException();
        }

        return list.Count == 0 ? default(T) : list[0];
    }
}
