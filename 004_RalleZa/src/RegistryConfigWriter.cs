/*
 * Writes registry values. ProcessEntry sets one value taken from the settings' policy.
 * ProcessEntries applies each profile and then writes an empty string value under a prefixed form
 * of the profile's value name. Each method traces the value name and the key's path before
 * writing.
 */
using Microsoft.Win32;
using RalleZa.Types;
using System.Collections.Generic;

public sealed class RegistryConfigWriter : RegistryPolicyApplier
{
    public RegistryConfigWriter(IHandleResolver handleResolver, IIdentityProvider identityProvider) : base(handleResolver, identityProvider)
    {
    }

    protected override void ProcessEntry(ReportSettings settings, IRegistryKey registryKey)
    {
        TraceLog.Trace(StringResolver.GetString(-3826997), StringResolver.GetString(-3840704) + settings.GetPolicy().GetValueName() + StringResolver.GetString(-3840610) + settings.GetPolicy().GetValueData() + StringResolver.GetString(-3840762) + registryKey.GetPath() + StringResolver.GetString(-3804412), false);
        registryKey.SetValue(settings.GetPolicy().GetValueName(), settings.GetPolicy().GetValueData(), settings.GetPolicy().GetValueKind());
    }

    protected override void ProcessEntries(List<ConfigurationHolder> holders, IRegistryKey registryKey)
    {
        foreach (ConfigurationHolder holder in holders)
        {
            string prefixedKey = ToPrefixedKey(holder.GetProfile().GetValueName());
            TraceLog.Trace(StringResolver.GetString(-3826997), StringResolver.GetString(-3840631) + prefixedKey + StringResolver.GetString(-3840552) + registryKey.GetPath() + StringResolver.GetString(-3804412), false);
            ApplyKeyPair(holder.GetProfile(), registryKey);
            // This marker is written after ApplyKeyPair returns, so it appears only once the
            // profile's own values were applied without an exception.
            registryKey.SetValue(prefixedKey, string.Empty, RegistryValueKind.String);
        }
    }
}
