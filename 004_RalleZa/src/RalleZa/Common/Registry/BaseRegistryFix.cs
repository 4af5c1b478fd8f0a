using System;
using Microsoft.Win32;

namespace RalleZa.Common.Registry
{
    /// <summary>
    /// Base of the agent's registry fixes: each call opens a key below a hive, in the given view,
    /// for writing, runs one action on it and closes it. A missing key is created when asked;
    /// otherwise the action is skipped (and a read gives null).
    /// </summary>
    public abstract class BaseRegistryFix
    {
        protected static void WithKey(string keyPath, Action<RegistryKey> action, RegistryHive hive, RegistryView view, bool createIfMissing)
        {
            WithKey<bool>(keyPath, key =>
            {
                action(key);
                return true;
            }, hive, view, createIfMissing);
        }

        protected static T? WithKey<T>(string keyPath, Func<RegistryKey, T?> action, RegistryHive hive, RegistryView view, bool createIfMissing) where T : struct
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey key = createIfMissing ? baseKey.CreateSubKey(keyPath) : baseKey.OpenSubKey(keyPath, true))
            {
                return key == null ? default(T?) : action(key);
            }
        }
    }
}
