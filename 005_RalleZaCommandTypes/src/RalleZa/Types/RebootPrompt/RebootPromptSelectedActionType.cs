namespace RalleZa.Types.RebootPrompt
{
    /// <summary>
    /// The user's answer to the reboot prompt. The tray helper's names are aliases of the agent's:
    /// Queued (the countdown ran out) is Reboot, Ignored (the Reboot button) is RebootImmediately,
    /// Postponed is Snooze.
    /// </summary>
    public enum RebootPromptSelectedActionType
    {
        Reboot = 0,
        Queued = Reboot,
        RebootImmediately = 1,
        Ignored = RebootImmediately,
        Snooze = 2,
        Postponed = Snooze,
    }
}
