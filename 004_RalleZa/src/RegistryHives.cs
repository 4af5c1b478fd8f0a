/*
 * Maps string names to the five predefined root registry keys from Microsoft.Win32.Registry, so
 * callers can look up a hive by its name.
 */
using System;
using System.Collections.Generic;

using Microsoft.Win32;

public sealed class RegistryHives
{
    /// <summary>
    /// Lookups use the default case-sensitive ordinal comparer, so a name must match its resolved
    /// key exactly.
    /// </summary>
    public static readonly Dictionary<String, RegistryKey> RegistryHivesByName = new Dictionary<string, RegistryKey>() {
        { StringResolver.GetString(-3901233), Microsoft.Win32.Registry.ClassesRoot },
        { StringResolver.GetString(-3900617), Microsoft.Win32.Registry.CurrentUser },
        { StringResolver.GetString(-3900641), Microsoft.Win32.Registry.LocalMachine },
        { StringResolver.GetString(-3900666), Microsoft.Win32.Registry.Users },
        { StringResolver.GetString(-3900555), Microsoft.Win32.Registry.CurrentConfig }
                                                                     };
}
