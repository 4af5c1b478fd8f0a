/*
 * Writes registry values taken from policy objects into a given IRegistryKey, tracing each write
 * through TraceLog. ProcessEntry writes the single value from a settings object's policy.
 * ProcessEntries loops over configuration holders, calls the base ApplyKeyPair for each, and then
 * writes the value. The exception is a binary, DWORD or QWORD value whose data is blank, which is
 * only traced.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using RalleZa.Types;

public sealed class RegistryPolicyWriter : RegistryPolicyApplier
{
    /// <summary>
    /// Value kinds that cannot be written from blank data; entries of these kinds with empty or
    /// whitespace data are traced and skipped.
    /// </summary>
    private static readonly IList<RegistryValueKind> NumericValueKinds = new List<RegistryValueKind>
    {
        RegistryValueKind.Binary,
        RegistryValueKind.DWord,
        RegistryValueKind.QWord
    };

    public RegistryPolicyWriter(IHandleResolver handleResolver, IIdentityProvider identityProvider)
        : base(handleResolver, identityProvider)
    {
    }

    protected override void ProcessEntry(ReportSettings settings, IRegistryKey registryKey)
    {
        TraceLog.Trace(StringResolver.GetString(-3826997),
            StringResolver.GetString(-3840704) + settings.GetPolicy().GetValueName() +
            StringResolver.GetString(-3840610) + settings.GetPolicy().GetValueData() +
            StringResolver.GetString(-3840762) + registryKey.GetPath() +
            StringResolver.GetString(-3804412), false);
        // Name, data string and value kind all come from the same policy object.
        registryKey.SetValue(settings.GetPolicy().GetValueName(), settings.GetPolicy().GetValueData(), settings.GetPolicy().GetValueKind());
    }

    protected override void ProcessEntries(List<ConfigurationHolder> entries, IRegistryKey registryKey)
    {
        foreach (ConfigurationHolder entry in entries)
        {
            TraceLog.Trace(StringResolver.GetString(-3826997),
                StringResolver.GetString(-3840631) + entry.GetProfile().GetValueName() +
                StringResolver.GetString(-3840610) + entry.GetProfile().GetValueData() +
                StringResolver.GetString(-3840762) + registryKey.GetPath() +
                StringResolver.GetString(-3804412), false);
            // Runs before the blank-data check, so it still runs for entries whose value is then
            // skipped.
            ApplyKeyPair(entry.GetProfile(), registryKey);
            // For example, a DWord entry with data "" is only traced, with the last trace argument
            // true, while a String entry with data "" is still written.
            if (NumericValueKinds.Contains(entry.GetProfile().GetValueKind()) && string.IsNullOrWhiteSpace(entry.GetProfile().GetValueData()))
            {
                TraceLog.Trace(StringResolver.GetString(-3826997),
                    StringResolver.GetString(-3840571) + entry.GetProfile().GetValueName() + StringResolver.GetString(-3841021), true);
            }
            else
            {
                registryKey.SetValue(entry.GetProfile().GetValueName(), entry.GetProfile().GetValueData(), entry.GetProfile().GetValueKind());
            }
        }
    }
}
