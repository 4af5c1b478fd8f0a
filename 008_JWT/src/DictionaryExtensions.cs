/*
 * Extension methods that read a dictionary entry without throwing on a missing key: they return
 * the type's default, or null for value types, so that a missing key can be told apart from a
 * stored default such as 0.
 */
using System.Collections.Generic;

#region ===> DictionaryExtensions
public static class DictionaryExtensions {

  public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) {
    TValue value;
    if (!dictionary.TryGetValue(key, out value))
      return default(TValue);

    return value;
  }

  public static TValue? GetNullableOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key) where TValue : struct {
    TValue value;
    if (!dictionary.TryGetValue(key, out value))
      return null;

    return value;
  }

  public static TValue GetOrDefaultFromDictionary<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) {
    TValue value;
    if (!dictionary.TryGetValue(key, out value))
      return default(TValue);

    return value;
  }
}
#endregion
