/*
 * Exposes a wrapped collection through enumeration, membership, copying and count only, with no
 * members that add or remove items. Every call forwards to the wrapped collection rather than to a
 * copy, so later changes to it show through.
 */
using RalleZa.Common;
using RalleZa.Types;
using RalleZa.Types.Addons.OSPatch.WindowsUpdates;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

public sealed class ReadOnlyCollectionAdapter<T> : ICollectionView<T>, IEnumerable<T>
{
    readonly ICollection<T> _wrapped;
    public ReadOnlyCollectionAdapter(ICollection<T> argIEnumerableToWrap) 
    {
        // A null collection is rejected here, so no other member needs its own null check.
        _wrapped = argIEnumerableToWrap ?? throw new ArgumentNullException("argIEnumerableToWrap");
    }
    public IEnumerator<T> GetEnumerator()
    {
        return _wrapped.GetEnumerator();
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return ((System.Collections.IEnumerable)_wrapped).GetEnumerator();
    }
    public bool Contains(T item)
    {
        return _wrapped.Contains(item);
    }
    public void CopyTo(T[] array, int arrayIndex)
    {
        _wrapped.CopyTo(array, arrayIndex);
    }
    public int GetCount()
    {
        return _wrapped.Count;
    }
}
