using RalleZa.Types.Addons;
using RalleZa.Types.Addons.OSPatch;

internal sealed partial class OSPatchAddon
{
    /// <summary>
    /// On the first status of a running add-on the policies saved with the last settings (the
    /// settings and general settings files) come back, and the schedule and reboot prompt are
    /// armed again, as after a settings change.
    /// </summary>
    protected override void PrepareStatus()
    {
        if (!RequiresLicenseCheck() || policy != null)
        {
            return;
        }

        var files = new AddonPathResolver();
        Policy saved = LoadProtoFile<Policy>(files.GetAddonDisplayName(GetAddonType()));
        if (saved?.General == null)
        {
            return;
        }

        globalPolicy = LoadProtoFile<GlobalPolicy>(files.GetPackageFilePath(GetAddonType()));
        saved.SettingsId = GetPersistedStatus().SettingsId;
        policy = saved;
        HandleNewSettings();
    }

    /// <summary>
    /// Removes the add-on's work: the schedule and reboot prompt stop and the policy's registry
    /// values are taken back.
    /// </summary>
    public override bool ApplySettings(PersistedAddonSettings settings, AddonSettingsContext context = default(AddonSettingsContext))
    {
        HandleRevokeSettings();
        Policy current = policy;
        if (current?.General != null)
        {
            lock (workflows)
            {
                workflows.OnSessionEnded(new PolicySettings(current));
            }
        }

        policy = null;
        patching = false;
        return true;
    }

    /// <summary>
    /// True while a policy is applied and its schedule armed.
    /// </summary>
    public bool IsReady()
    {
        return patching;
    }
}
