/*
 * Adds an item to a list only when a condition delegate returns true; the delegate is invoked
 * once, after both null checks pass.
 */
using System;
using System.Collections.Generic;

public static class ListExtensions
{
    public static void AddIf<T>(this IList<T> list, T item, Func<bool> condition)
    {
        if (list == null)
        {
            throw new ArgumentNullException(nameof(list));
        }

        if (condition == null)
        {
            throw new ArgumentNullException(nameof(condition));
        }

        if (condition.Invoke())
        {
            list.Add(item);
        }
    }
}
