/*
 * Raises ServicesPipeTimeout under HKLM SYSTEM\CurrentControlSet\Control to 90000 and later
 * restores it. BackupTimeout saves the existing value to RuntimeSettings and then writes 90000,
 * but only when the current value is missing, unreadable or below 90000. RestoreTimeout writes the
 * saved value back when it differs from the registry, so it relies on BackupTimeout having run
 * first.
 */
using Microsoft.Win32;

using RalleZa.Common.Registry;
using RalleZa.Service.Configuration;

public sealed class ServiceTimeoutFix : BaseRegistryFix
{
    public bool NeedsTimeoutBackup()
    {
        try
        {
            var registryServicesStartupTimeout = ReadRegistryTimeout();
            // A value of 90000 or more needs no change; a missing value or one like 60000 yields
            // true.
            return !(registryServicesStartupTimeout != null && registryServicesStartupTimeout >= 90000);
        }
        catch
        {
            // Any failure while reading is treated as needing the change.
            return true;
        }
    }

    public void BackupTimeout()
    {
        if (!NeedsTimeoutBackup())
        {
            return;
        }

        var registryServicesStartupTimeout = ReadRegistryTimeout();
        // When no value exists, nothing is saved, so RuntimeSettings keeps any backup it already
        // held.
        if (registryServicesStartupTimeout != null)
        {
            RuntimeSettings.ServiceStartupTimeoutBackup = registryServicesStartupTimeout.Value;
        }

        WithKey("SYSTEM\\CurrentControlSet\\Control",
                s => s.SetValue("ServicesPipeTimeout", 90000), RegistryHive.LocalMachine, RegistryView.Default, false);
    }

    public void RestoreTimeout()
    {
        var registryServicesStartupTimeout = RuntimeSettings.ServiceStartupTimeoutBackup;
        var registryServicesStartupTimeout2 = ReadRegistryTimeout();
        // The write happens only on a difference, which includes the registry value being absent.
        if (registryServicesStartupTimeout2 != registryServicesStartupTimeout)
        {
            WithKey("SYSTEM\\CurrentControlSet\\Control",
                    key => key.SetValue("ServicesPipeTimeout", registryServicesStartupTimeout), RegistryHive.LocalMachine, RegistryView.Default, false);
        }
    }

    private static int? ReadRegistryTimeout()
    {
        return WithKey<int>("SYSTEM\\CurrentControlSet\\Control",
                             key =>
                                 {
                                     try
                                     {
                                         var value = key.GetValue("ServicesPipeTimeout");
                                         // The value is parsed from its string form, so a numeric
                                         // DWORD or a numeric string both give a number, while
                                         // anything else gives null.
                                         return int.TryParse(value != null ? value.ToString() : null, out var timeout) ? timeout : default(int?);
                                     }
                                     catch
                                     {
                                         return default(int?);
                                     }
                                 }, RegistryHive.LocalMachine, RegistryView.Default, false);
    }
}
