/*
 * Exposes an IDictionary through map and collection view interfaces by forwarding each member to
 * the stored dictionary reference. Changes made to the underlying dictionary therefore show
 * through the adapter, and writes made through the adapter's indexer reach the dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public sealed class DictionaryAdapter<TKey, TValue> : IReadOnlyMap<TKey, TValue>, ICollectionView<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>, IEnumerable
{
  private readonly IDictionary<TKey, TValue> _dictionary;

  public DictionaryAdapter(IDictionary<TKey, TValue> dictionary)
  {
    // A null dictionary is rejected here, so every member below can forward without checking.
    this._dictionary = dictionary ?? throw new ArgumentNullException(StringResolver.GetString(-3851000));
  }

  public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
  {
    return this._dictionary.GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return ((IEnumerable) this._dictionary).GetEnumerator();
  }

  public bool Contains(KeyValuePair<TKey, TValue> item)
  {
    return this._dictionary.Contains(item);
  }

  public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
  {
    this._dictionary.CopyTo(array, arrayIndex);
  }

  public int GetCount()
  {
    return this._dictionary.Count;
  }

  /// <summary>
  /// Each call creates a new adapter over the dictionary's current Keys collection; Values below
  /// works the same way for values.
  /// </summary>
  public ICollectionView<TKey> Keys()
  {
    return new ReadOnlyCollectionAdapter<TKey>(this._dictionary.Keys);
  }

  public ICollectionView<TValue> Values()
  {
    return new ReadOnlyCollectionAdapter<TValue>(this._dictionary.Values);
  }

  public bool ContainsKey(TKey key)
  {
    return this._dictionary.ContainsKey(key);
  }

  public bool TryGetValue(TKey key, out TValue value)
  {
    return this._dictionary.TryGetValue(key, out value);
  }

  /// <summary>
  /// The setter writes straight into the wrapped dictionary, so the adapter can change its contents
  /// despite the read-only interface names.
  /// </summary>
  public TValue this[TKey key]
  {
    get
    {
      return this._dictionary[key];
    }
    set
    {
      this._dictionary[key] = value;
    }
  }
}
