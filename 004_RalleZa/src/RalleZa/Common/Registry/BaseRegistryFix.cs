using System;
using Microsoft.Win32;

namespace RalleZa.Common.Registry
{
    /// <summary>
    /// Base of the helpers that read and change one registry key: the key is opened (or, when
    /// asked, created) under the hive's base key in the given view, handed to the action and closed.
    /// </summary>
    public abstract class BaseRegistryFix
    {
        /// <summary>
        /// Runs the action on the key; a key that does not exist and is not to be created is left
        /// alone.
        /// </summary>
        protected static void WithKey(string keyPath, Action<RegistryKey> action, RegistryHive hive, RegistryView view, bool createIfMissing)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey key = createIfMissing ? baseKey.CreateSubKey(keyPath) : baseKey.OpenSubKey(keyPath, true))
            {
                if (key != null)
                {
                    action(key);
                }
            }
        }

        /// <summary>
        /// The function's answer for the key, or null when the key does not exist.
        /// </summary>
        protected static T? WithKey<T>(string keyPath, Func<RegistryKey, T?> func, RegistryHive hive, RegistryView view, bool createIfMissing) where T : struct
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey key = createIfMissing ? baseKey.CreateSubKey(keyPath) : baseKey.OpenSubKey(keyPath, false))
            {
                return key == null ? null : func(key);
            }
        }
    }
}
