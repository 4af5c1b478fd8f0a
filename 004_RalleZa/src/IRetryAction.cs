/*
 * Runs an action on an item under a given ExpirationMode.
 */
using System;

internal interface IRetryAction<T>
{
    void Run(T item, Action<T> action, ExpirationMode mode);
}
