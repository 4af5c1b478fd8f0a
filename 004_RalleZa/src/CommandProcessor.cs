/*
 * Applies registry policy entries through the base applier's hooks: for a single entry the named
 * value is deleted from the key, and for each profile in a list its key pair is applied to the
 * key, with a trace line written before every change.
 */
using System.Collections.Generic;
using RalleZa.Types;

public sealed class CommandProcessor : RegistryPolicyApplier
{
    public CommandProcessor(IHandleResolver resolver, IIdentityProvider identityProvider) : base(resolver, identityProvider)
    {
    }

    protected override void ProcessEntry(ReportSettings settings, IRegistryKey key)
    {
        TraceLog.Trace("Registry", "Removing value " + settings.GetPolicy().GetValueName() + " at " + key.GetPath() + ".", false);

        RegistryPolicyApplier.DeleteValue(settings.GetPolicy().GetValueName(), key);
    }

    protected override void ProcessEntries(List<ConfigurationHolder> holders, IRegistryKey key)
    {
        foreach (ConfigurationHolder holder in holders)
        {
            TraceLog.Trace("Registry", "Applying profile " + holder.GetProfile().GetValueName() + " at " + key.GetPath() + ".", false);

            RegistryPolicyApplier.ApplyKeyPair(holder.GetProfile(), key);
        }
    }
}
