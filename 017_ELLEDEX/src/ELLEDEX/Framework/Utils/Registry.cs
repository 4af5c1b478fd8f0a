/*
 * Reads, writes and deletes registry values under a fixed root, either below HKEY_CURRENT_USER or,
 * with Software\ prefixed, below HKEY_LOCAL_MACHINE. Callers pass backslash-separated paths whose
 * last segment is the value name. GetRegistryKeyPath and GetRegistryKeyName split such a path into
 * a key path under the root and a value name. Every operation holds the shared static lock while a
 * key is open, and most failures come back as null or false.
 */
using System;

namespace ELLEDEX.Framework.Utils
{
    public class Registry
    {
        /// <summary>
        /// One key is open at a time: Mono's registry counts two open keys of one path as one, so
        /// a thread closing its key made another thread's open key read no values.
        /// </summary>
        private static readonly object Sync = new object();

        private string rootName;
        private bool currentUser;

        public Registry(string rootName) : this(rootName, true) { }

        public Registry(string rootName, bool currentUser)
        {
            this.rootName = rootName;
            this.currentUser = currentUser;

            if (!this.currentUser)
            {
                this.rootName = @"Software\" + this.rootName;
            }
        }

        public string GetRegistryKeyPath(string keyPathName)
        {
            string path = this.rootName;
            char[] sep = { '\\' };
            String[] list = keyPathName.Split(sep);
            // Appends every segment but the last. Root App with A\B\Size gives App\A\B, and a name
            // with no backslash gives the root alone.
            for (int i = 0; i < list.Length - 1; i++)
            {
                path += @"\";
                path += list[i];
            }
            return path;
        }

        public string GetRegistryKeyName(string keyPathName)
        {
            if (!keyPathName.Contains(@"\"))
            {
                return keyPathName;
            }
            else
            {
                char[] sep = { '\\' };
                String[] list = keyPathName.Split(sep);
                // The last segment is the value name, so A\B\Size gives Size.
                return list[list.Length - 1];
            }
        }

        public object Read(string keyPathName)
        {
            // Null or blank paths return null before the lock is taken.
            if (keyPathName == null || keyPathName.Trim().Length == 0) { return null; }
            string keyPath = GetRegistryKeyPath(keyPathName);
            string keyName = GetRegistryKeyName(keyPathName);
            lock (Sync)
            {
                Microsoft.Win32.RegistryKey key = null;
                if (currentUser)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath);
                }
                else
                {
                    key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath);
                }

                // A missing key reads as null, and so does a missing value, because GetValue
                // returns null for it.
                if (key == null) { return null; }
                using (key)
                {
                    return key.GetValue(keyName);
                }
            }
        }

        public bool Write(string keyPathName, object value)
        {
            if (keyPathName == null || keyPathName.Trim().Length == 0 || value == null) { return false; }
            lock (Sync)
            {
                Microsoft.Win32.RegistryKey root = null;
                string path = GetRegistryKeyPath(keyPathName);
                string name = GetRegistryKeyName(keyPathName);
                if (currentUser)
                {
                    root = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path, true);

                }
                else
                {
                    root = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, true);
                }

                // A missing key is created, together with any missing parent keys, before the
                // value is set.
                if (root == null)
                {
                    if (currentUser)
                    {
                        root = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path);
                    }
                    else
                    {

                        root = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path);
                    }
                    if (root == null) { return false; }
                }
                try
                {
                    using (root)
                    {
                        // Values are stored as strings. Write of 5 stores "5", and Read later
                        // returns the string "5", not a number.
                        root.SetValue(name, value.ToString());
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }

        public bool DeleteValue(string keyPathName)
        {
            if (keyPathName == null || keyPathName.Trim().Length == 0) { return false; }
            string path = GetRegistryKeyPath(keyPathName);
            string name = GetRegistryKeyName(keyPathName);

            lock (Sync)
            {
                try
                {
                    Microsoft.Win32.RegistryKey root = null;
                    if (currentUser)
                    {
                        root = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(path, true);
                    }
                    else
                    {
                        root = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path, true);
                    }

                    if (root == null) { return false; }
                    using (root)
                    {
                        // Throws when the value does not exist, and the catch turns that into
                        // false.
                        root.DeleteValue(name);
                    }
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        public bool DeleteSubKey(string keyPathName)
        {
            if (keyPathName == null || keyPathName.Trim().Length == 0) { return false; }
            // Uses the same path as the value operations, which drops the last segment. With root
            // App, A\B deletes the tree App\A, and B alone deletes App itself.
            string path = GetRegistryKeyPath(keyPathName);

            lock (Sync)
            {
                try
                {
                    if (currentUser)
                    {
                        // Removes the key with all its subkeys and values; a missing key throws,
                        // which returns false.
                        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(path);
                    }
                    else
                    {
                        Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(path);
                    }

                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

    }


}
