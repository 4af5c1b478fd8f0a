/*
 * Shared framework helpers: a concurrent keyed store over ConcurrentDictionary, an exception
 * hierarchy whose fatal branch reports Critical, a nullable date holder, attribute-based enum
 * descriptions and an ArrayList-backed typed collection. Several exception constructors and the
 * store's missing-key error take their message text from ResourceStrings.Lookup.
 */
using System; 
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

namespace ELLEDEX.Framework.Common
{
    [Serializable]
    public class ConcurrentList<TKey, TValue> where TValue : class
    {
        /// <summary>
        /// Every operation delegates to this dictionary, so each single call is atomic but a
        /// sequence of calls is not.
        /// </summary>
        private ConcurrentDictionary<TKey, TValue> list = new ConcurrentDictionary<TKey, TValue>();

        public TValue this[TKey key]
        {
            // A missing key throws a plain Exception whose message is a looked-up text followed by
            // the key.
            get
            {
                TValue value = default(TValue);
                if (list.TryGetValue(key, out value))
                {
                    return value;
                }

                throw new
                Exception(ResourceStrings.Lookup(-1202061233) + key);
            }
            set
            {
                // Adds the key or replaces its value; the update delegate ignores the old value.
                list.AddOrUpdate(key, value, (TKey p1, TValue p2) => { return value; });
            }
        }

        public bool ContainsKey(TKey key)
        {
            return list.ContainsKey(key);
        }

        public void Remove(TKey key)
        {
            TValue p;
            list.TryRemove(key, out p);
        }

        /// <summary>
        /// Builds a new list on each call, so changing it does not touch the store.
        /// </summary>
        public List<TKey> GetKeys()
        {
            List<TKey> lstKeys = new List<TKey>();
            foreach (TKey key in list.Keys)
            {
                lstKeys.Add(key);
            }
            return lstKeys;
        }

        public List<TValue> GetValues()
        {
            List<TValue> lstValues = new List<TValue>();
            foreach (TValue value in list.Values)
            {
                lstValues.Add(value);
            }
            return lstValues;
        }

        public int GetCount() {
            return list.Count;
        }

        public void Clear()
        {
            list.Clear();
        }

        /// <summary>
        /// Returns null for an absent key instead of throwing; GetValueSafely also turns any
        /// exception from this path into null.
        /// </summary>
        public TValue GetValue(TKey key)
        {
            if (ContainsKey(key))
            {
                return this[key];
            }
            return null;
        }

        public TValue GetValueSafely(TKey key)
        {
            try
            {
                return GetValue(key);
            }
            catch
            {
                return null;
            }
        }
    }
    [Serializable]
    public class ConfigurationFatalException : FrameworkFatalException
    {
        public ConfigurationFatalException()
        {
        }

        /// <summary>
        /// Wraps the inner exception with a looked-up message.
        /// </summary>
        public ConfigurationFatalException(Exception ex) : base(ResourceStrings.Lookup(-1202061216), ex)
        {
        }

        public ConfigurationFatalException(string message)
            : base(message)
        {
        }

        public ConfigurationFatalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
    [Serializable]
    public class DateTimeWrapper
    {
        /// <summary>
        /// Null means no date; the parameterless constructor leaves it null.
        /// </summary>
        public DateTime? Value;

        public DateTimeWrapper() { }

        public DateTimeWrapper(DateTime dateTime) { Value = dateTime; }

        /// <summary>
        /// Each read creates a new wrapper holding the local current time.
        /// </summary>
        public static DateTimeWrapper Now { get { return new DateTimeWrapper(DateTime.Now); } }
    }
    [Serializable]
    public class EnumDescription : Attribute
    {
        private string text;

        public EnumDescription(string text)
        {
            this.text = text;
        }

        public string Text
        {
            get { return text; }
        }
    }
    [Serializable]
    public static class EnumExtension
    {
        /// <summary>
        /// Finds the enum member named by ToString and returns the Text of its first
        /// EnumDescription, else ToString; combined or undefined values give a string naming no
        /// member, so they fall back too.
        /// </summary>
        public static string ToDescription(Enum enumeration)
        {
            Type type = enumeration.GetType();
            MemberInfo[] memInfo = type.GetMember(enumeration.ToString());

            if (null != memInfo && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(EnumDescription), false);

                if (null != attrs && attrs.Length > 0)
                    return ((EnumDescription)attrs[0]).Text;
            }

            return enumeration.ToString();
        }
    }
    /// <summary>
    /// Base of the framework exceptions: Critical defaults to false and AllowViewDetails to true,
    /// and subclasses may override either.
    /// </summary>
    [Serializable]
    public abstract class FrameworkException : System.Exception
    {
        public FrameworkException()
        {
        }

        /// <summary>
        /// The exception-only constructor supplies a looked-up message.
        /// </summary>
        public FrameworkException(Exception ex)
            : base(ResourceStrings.Lookup(-1202061310), ex)
        {
        }

        public FrameworkException(string message)
            : base(message)
        {
        }

        public FrameworkException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public virtual bool Critical
        {
            get { return false; }
        }

        public virtual bool AllowViewDetails
        {
            get { return true; }
        }
    }
    [Serializable]
    public abstract class FrameworkFatalException : FrameworkException
    {
        public FrameworkFatalException()
        {
        }

        public FrameworkFatalException(Exception ex)
            : base(ResourceStrings.Lookup(-1202061272), ex)
        {
        }

        public FrameworkFatalException(string message)
            : base(message)
        {
        }

        public FrameworkFatalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Fatal exceptions and their subclasses report Critical as true unless they override it
        /// again.
        /// </summary>
        public override bool Critical
        {
            get { return true; }
        }
    }
    /// <summary>
    /// The type parameter is named Type and is the element type; items sit in an ArrayList and are
    /// cast back on read, so value types are boxed.
    /// </summary>
    [Serializable]
    public sealed class GenericCollection<Type> : IEnumerable
    {
        private ArrayList collection = new ArrayList();
        public Type this[int index]
        {
            get { return (Type)collection[index]; }
            set { collection[index] = value; }
        }
        public int Count
        {
            get { return collection.Count; }
        }

        public void Add(Type item)
        {
            collection.Add(item);
        }

        public void Insert(int index, Type item)
        {
            collection.Insert(index, item);
        }

        public int IndexOf(Type item)
        {
            return collection.IndexOf(item);
        }


        public bool Contains(Type item)
        {
            return collection.Contains(item);
        }

        /// <summary>
        /// Removes only the first equal item.
        /// </summary>
        public void Remove(Type item)
        {
            collection.Remove(item);
        }

        public void RemoveAt(int index)
        {
            collection.RemoveAt(index);
        }

        /// <summary>
        /// TrimToSize after Clear also releases the list's capacity.
        /// </summary>
        public void Clear()
        {
            collection.Clear();
            collection.TrimToSize();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return collection.GetEnumerator();
        }
    }
}
