/*
 * Read-only enumerable collection exposing count, a membership test and copying into an array.
 */
using System.Collections.Generic;

public interface ICollectionView<T> : IEnumerable<T>
{
    int GetCount();

    bool Contains(T item);

    void CopyTo(T[] array, int arrayIndex);
}
