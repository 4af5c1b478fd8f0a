/*
 * Registers an EDR addon agent that does almost nothing on its own. It never reports status,
 * ignores deleted events, and only records status bits. Applying persisted settings resets the
 * status to Initialised, while install adds the PerformedAsEventAction bit on top of what is
 * already there.
 */
using System;
using RalleZa.Service.Configuration.Communication;
using RalleZa.Types.Addons;

/// <summary>
/// EDR Addon.
/// </summary>
internal sealed class EdrAddon : AddonAgent
{
    public EdrAddon(Func<IRequestManager> requestManager) : base(AddonType.EDR, requestManager)
    {
        this.IgnoreDeletedEvents = true;
    }

    /// <summary>
    /// Views the base class's long Status as AddonStatus flags, so bit operations here write
    /// straight back to the stored value.
    /// </summary>
    private AddonStatus CurrentStatus
    {
        get => (AddonStatus)this.Status;
        set => this.Status = (long)value;
    }

    protected override void PrepareStatus()
    {
    }

    protected override bool ShouldReportStatus()
    {
        return false;
    }

    protected override void OnInstall(string[] args)
    {
        // The OR adds the bit without clearing any others, for example one already set by
        // ApplySettings.
        this.CurrentStatus |= AddonStatus.PerformedAsEventAction;
    }

    public override bool ApplySettings(PersistedAddonSettings settings, AddonSettingsContext context)
    {
        // Plain assignment replaces every earlier bit, including PerformedAsEventAction, and the
        // settings are accepted whatever they contain.
        this.CurrentStatus = AddonStatus.Initialised;
        return true;
    }

    protected override bool ApplySettings(AddonAgentSettingsDetails details)
    {
        return false;
    }

    public override void Install()
    {
    }

    public override void Execute()
    {
    }

    protected override void PopulateStatusDetails(AddonAgentStatusDetails addonStatus)
    {
    }

    protected override void OnStatusReported(AddonAgentStatusDetails addonStatus)
    {
    }

    protected override void OnCustomCommand(int currentStatus, string[] args)
    {
    }
}
